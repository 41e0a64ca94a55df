/*
 * Filtered working day reads for one company code or for a list of company codes.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingDaysFilteredRepository
    {
        List<WorkingDaysFiltered> GetListFilteredAllWorkingDaysForCompaniesList(List<string> companies);
        List<WorkingDaysFiltered> GetListFilteredAllWorkingDaysForCompany(string company);
    }
}
