/*
 * Links between working day codes and companies. Links are added in either direction from a list,
 * deleted by code, by company or by a tidy pass, and read by company or by code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingDayCompaniesRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(string code, List<string> companies);
        void DeleteAuthorisedByCode(string code);
        void DeleteByCompany(string company);
        /// <summary>
        /// The live companies arrive as a single string named liveCompaniesSql, not as a list.
        /// </summary>
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<WorkingDayCompanies> GetListAllForCompany(string company);
        List<WorkingDayCompanies> GetListWorkingDayCompaniesForWorkingDayCode(string code);
    }
}
