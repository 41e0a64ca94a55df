/*
 * Contract listing AccessProfileLevels for a profile code and updating the code stored under a
 * given key.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IAccessProfileLevelsRepository
    {
        List<iTimeBusinessLayer.Business.AccessProfileLevels> GetListAccessProfileLevelsByAccessProfile(string code);
        void UpdateAccessProfileLevelsCode(string key, string code);
    }
}
