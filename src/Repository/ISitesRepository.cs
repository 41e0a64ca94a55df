/*
 * Declares code and name checks and list reads of Sites. The reads are keyed variously by site,
 * company, department, sub-department, clock number, working-day code and shift date.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISitesRepository
    {
        bool CheckSitesCodeExists(string code);
        bool CheckSitesNameExists(string code, string name);
        List<Sites> GetListAllSites();

        /// <summary>
        /// Takes a site code plus company, department and sub-department strings.
        /// </summary>
        List<Sites> GetListSitesForNotSiteAndCompanyDepartmentSubDepartment(string siteCode, string company, string department, string subDepartment);

        List<Sites> GetListAllSitesForClockNoAndWorkingDayCodeAndShiftDate(int clockNo, string wkdCode, DateTime shiftDate);

        /// <summary>
        /// Returns welrobex_itime_RSA2_GetSiteCodeForDailyRow rows rather than Sites.
        /// </summary>
        List<welrobex_itime_RSA2_GetSiteCodeForDailyRow> get_TransactionSiteCode(string shiftcode, int clockNo, DateTime shiftDate);
    }
}
