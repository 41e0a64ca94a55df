/*
 * Declares the Link_CMP2WPD repository contract with string codes: company add, delete, list and
 * non-live tidy, code-keyed add and delete, and a list of links for one code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2WPDRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(string code, List<string> companies);
        void DeleteAuthorisedByCode(string code);
        void DeleteByCompany(string company);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2WPD> GetListAllForCompany(string company);
        List<Link_CMP2WPD> GetListByCode(string code);
    }
}
