/*
 * Declares a repository that adds one organisation to company-group link by ids, or deletes all
 * such links.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_ORG2CGRRepository
    {
        void Add(int organisationID, int companyGroupId);
        void DeleteAll();
    }
}
