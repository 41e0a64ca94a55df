/*
 * Declares the Link_CMP2ROT repository contract with string rota codes: the usual company and code
 * add, delete, list and non-live tidy, plus lookup by rota code, deletion of a multi-parent code's
 * links excluding the parent, and renaming a rota code from old to new.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2ROTRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(string code, List<string> companies);
        void DeleteAuthorisedByCode(string code);
        void DeleteByCompany(string company);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2ROT> GetListAllForCompany(string company);
        List<Link_CMP2ROT> GetListLink_CMP2ROTForRotaCode(string code);
        void DeleteByMultiParentRotaCodeExcludingParent(string code);
        void UpdateLink_CMP2ROTChangeRotaCode(string oldRotaCode, string newRotaCode);
    }
}
