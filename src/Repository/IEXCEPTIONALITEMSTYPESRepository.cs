/*
 * Declares EXCEPTIONALITEMSTYPES lookups: a name check taking code and name, an unfiltered list,
 * and two per-company lists filtered by a locked flag or an apportion flag.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEXCEPTIONALITEMSTYPESRepository
    {
        bool CheckEXCEPTIONALITEMSTYPESNameExists(int code, string name);
        List<EXCEPTIONALITEMSTYPES> GetListAllEXCEPTIONALITEMSTYPES();
        List<EXCEPTIONALITEMSTYPES> GetListAllEXCEPTIONALITEMSTYPESForCompanyAndLocked(string company, bool locked);
        List<EXCEPTIONALITEMSTYPES> GetListAllEXCEPTIONALITEMSTYPESForCompanyAndApportion(string company, bool apportion);
    }
}
