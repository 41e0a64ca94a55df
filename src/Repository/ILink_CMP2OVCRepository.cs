/*
 * Declares the Link_CMP2OVC repository contract; its code is a string, used to add companies and
 * delete by code, beside company add, delete, list and non-live tidy.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2OVCRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(string code, List<string> companies);
        void DeleteAuthorisedByCode(string code);
        void DeleteByCompany(string company);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2OVC> GetListAllForCompany(string company);
    }
}
