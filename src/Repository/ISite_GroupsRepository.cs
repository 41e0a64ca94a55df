/*
 * Declares code and name existence checks and a full list read for Site_Groups. The name check
 * also takes the code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISite_GroupsRepository
    {
        bool CheckSite_GroupsCodeExists(string code);
        bool CheckSite_GroupsNameExists(string code, string name);
        List<Site_Groups> GetListAllSite_Groups();
    }
}
