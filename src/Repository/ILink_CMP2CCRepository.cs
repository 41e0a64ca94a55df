/*
 * Maintains Link_CMP2CC rows joining company strings to string codes: bulk add from either side,
 * delete by code or company, tidy using a live-companies SQL string, and list by company or cost
 * centre code.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface ILink_CMP2CCRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(string code, List<string> companies);
        void DeleteAuthorisedByCode(string code);
        void DeleteByCompany(string company);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2CC> GetListAllForCompany(string company);
        List<Link_CMP2CC> GetListLink_CMP2CCForCostCentreCode(string code);
    }
}
