/*
 * Declares five reads of PositionsTypePatternSlotsGrid rows, each keyed by a site code string.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IPositionsTypePatternSlotsGridRepository
    {
        List<PositionsTypePatternSlotsGrid> GetListAllForSiteCode(String siteCode);
        /// <summary>
        /// The only query here with a DateTime argument. The others take just the site code and
        /// differ by method name alone.
        /// </summary>
        List<PositionsTypePatternSlotsGrid> GetListByDateForSiteCode(String siteCode, DateTime date);
        List<PositionsTypePatternSlotsGrid> GetListCurrentForSiteCode(String siteCode);
        List<PositionsTypePatternSlotsGrid> GetListExpiredForSiteCode(String siteCode);
        List<PositionsTypePatternSlotsGrid> GetListPlannedForSiteCode(String siteCode);
    }
}
