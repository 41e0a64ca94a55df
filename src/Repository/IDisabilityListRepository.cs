/*
 * Declares a DisabilityList name check taking an int code and a name, and lists of all entries, of
 * entries for authorised companies, and of entries for one company.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDisabilityListRepository
    {
        bool CheckDisabilityListNameExists(int code, string name);
        List<DisabilityList> GetListAllDisabilityList();
        List<DisabilityList> GetListDisabilityListForAuthorisedCompanies();
        List<DisabilityList> GetListDisabilityListForCompany(string code);
    }
}
