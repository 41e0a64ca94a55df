/*
 * Adds single company-group links, checks a company, deletes all rows, and tidies against
 * live-companies SQL.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2CGRRepository
    {
        void Add(int companyGroupId, string companyCode);
        bool CheckCompanyExists(string company);
        void DeleteAll();
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
    }
}
