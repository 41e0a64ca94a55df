/*
 * Declares the site-to-cost-centre link repository keyed by string codes: add a list of cost
 * centres to a site, delete a site's links, and list links by site code or cost centre code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_Site_Cost_CentresRepository
    {
        void AddLink_Site_CostCentresListBySiteCode(string siteCode, List<string> costCentres);
        void DeleteBySiteCode(string siteCode);
        List<Link_Site_Cost_Centres> GetListLink_Site_CostCentresBySiteCode(string siteCode);
        List<Link_Site_Cost_Centres> GetListLink_Site_CostCentresByCCCode(string CCCode);
    }
}
