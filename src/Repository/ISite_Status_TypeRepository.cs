/*
 * Declares code and name checks and three list reads of Site_Status_Type, one of them filtered by
 * clock number and site code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISite_Status_TypeRepository
    {
        bool CheckSite_Status_TypeCodeExists(string code);

        bool CheckSite_Status_TypeNameExists(string code, string name);

        /// <summary>
        /// This read and the next are both parameterless and differ only in name.
        /// </summary>
        List<Site_Status_Type> GetListAllSiteStatusType();

        List<Site_Status_Type> GetListAllSite_Status_Type();

        List<Site_Status_Type> GetListAllSite_Status_TypeForClockNumberAndSiteCode(int clockNumber, string siteCode);
    }
}
