/*
 * Declares the Link_CMP2LOOK repository contract, where each company-side operation is scoped by a
 * type string as well as the company: add, delete and list by company and type, plus code-keyed
 * add and delete and a non-live tidy.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2LOOKRepository
    {
        void AddCodesListByCompanyAndType(string company, string type, List<string> codes);
        void AddCompaniesListByCode(int code, List<string> companies);
        void DeleteAuthorisedByCode(int code);
        void DeleteByCompanyAndType(string company, string type);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2LOOK> GetListAllForCompanyAndType(string company, string type);
    }
}
