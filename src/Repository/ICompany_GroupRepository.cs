/*
 * Declares a Company_Group name check taking an int id and a name, and a list of all groups.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICompany_GroupRepository
    {
        bool CheckCompanyGroupNameExists(int id, string name);
        List<Company_Group> GetListCompanyGroupAll();
    }
}
