/*
 * Declares Ethnic lookups: a name check with id, the full list, and a list restricted to supplied
 * company codes.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEthnicRepository 
    {
        bool CheckEthnicNameExists(int id, string name);
        List<Ethnic> GetListAllEthnic();
        List<Ethnic> GetListAllEthnicForCompaniesList(List<string> companies);
    }
}
