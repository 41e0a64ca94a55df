/*
 * Declares a Link_Site_Groups repository that fetches or deletes a site's group link by string
 * site code.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_Site_GroupsRepository
    {
        void DeleteBySiteCode(string siteCode);
        Link_Site_Groups GetBySiteCode(string siteCode);
    }
}
