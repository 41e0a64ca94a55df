/*
 * Declares the site-to-activity link repository keyed by string codes: add a list of activities to
 * a site, delete a site's links, and list links by site code or by activity code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_Site_ActivitiesRepository
    {
        void AddLink_Site_ActivitiesListBySiteCode(string siteCode, List<string> activities);
        void DeleteBySiteCode(string siteCode);
        List<Link_Site_Activities> GetListLink_Site_ActivitiesBySiteCode(string siteCode);
        List<Link_Site_Activities> GetListLink_Site_ActivitiesByActCode(string ActCode);
    }
}
