/*
 * One read of scheduled site rows for a clock number between two dates, with an int mode.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_Employee_SiteScheduled_ListRepository
    {
        List<welrobex_itime_Employee_SiteScheduled_List> GetEmployeeSiteScheduled(int clockno, DateTime startDate, DateTime finishDate, int mode);
    }
}
