/*
 * Declares the Link_CMP2TEM repository contract: add codes to a company or companies to an int
 * code, delete by code or company, tidy non-live companies, list a company's links.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2TEMRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(int code, List<string> companies);
        void DeleteAuthorisedByCode(int code);
        void DeleteByCompany(string company);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2TEM> GetListAllForCompany(string company);
    }
}
