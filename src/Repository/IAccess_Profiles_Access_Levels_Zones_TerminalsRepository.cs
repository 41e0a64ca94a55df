/*
 * Declares one query that returns a list of Access_Profiles_Access_Levels_Zones_Terminals entries,
 * selected by a single string code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAccess_Profiles_Access_Levels_Zones_TerminalsRepository
    {
        List<Access_Profiles_Access_Levels_Zones_Terminals> GetListAllForAccessProfile(string code);
    }
}
