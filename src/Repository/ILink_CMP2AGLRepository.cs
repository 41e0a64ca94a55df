/*
 * Maintains Link_CMP2AGL rows joining company strings to int codes: bulk add from either side,
 * delete by code or company, tidy using a live-companies SQL string, and list by company.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface ILink_CMP2AGLRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(int code, List<string> companies);
        void DeleteAuthorisedByCode(int code);
        void DeleteByCompany(string company);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);

        List<Link_CMP2AGL> GetListAllForCompany(string company);
    }
}
