/*
 * Declares a name check that takes an id with the name, and a full list read.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IReligionRepository
    {
        bool CheckReligionNameExists(int id, string name);
        List<Religion> GetListAllReligion();
    }
}
