/*
 * Declares a name check by code and name, plus reads of all Skills rows or of those for a company
 * code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISkillsRepository
    {
        bool CheckSkillsNameExists(int code, string name);
        List<Skills> GetListAllSkills();
        List<Skills> GetListSkillsForCompany(string code);
    }
}
