/*
 * Declares JobHistoryType lookups: a name check taking both code and name, the full list, and a
 * per-company list.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IJobHistoryTypeRepository
    {
        bool CheckJobHistoryTypeNameExists(int code, string name);
        List<JobHistoryType> GetListAllJobHistoryType();
        List<JobHistoryType> GetListJobHistoryTypeForCompany(string code);
    }
}
