/*
 * Declares the Link_CMP2TRL repository contract: the usual int-code and company add, delete, list
 * and non-live tidy, plus a list of training companies for a string code even though other members
 * take int codes.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2TRLRepository
    {
        void AddCodesListByCompany(string company, List<string> codes);
        void AddCompaniesListByCode(int code, List<string> companies);
        void DeleteAuthorisedByCode(int code);
        void DeleteByCompany(string company);
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2TRL> GetListAllForCompany(string company);
        List<Link_CMP2TRL> GetListOfTrainingCompanies(string code);
    }
}
