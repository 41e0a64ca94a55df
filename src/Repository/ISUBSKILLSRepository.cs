/*
 * Declares a name check by code and name, and a read of SUBSKILLS for an int skill code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISUBSKILLSRepository
    {
        bool CheckSUBSKILLSNameExists(int code, string name);
        List<SUBSKILLS> GetListSUBSKILLSForSkillCode(int code);
    }
}
