/*
 * Contract that raises a check-call anomaly for a clock number and request type, and lists anomaly
 * rows for a clock number within a from-to date range.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_RSA2_Employee_CheckCall_AnomaliesRepository
    {
        /// <summary>
        /// ReqShiftCode defaults to null, so callers may leave it out, and the result comes back as
        /// a bool.
        /// </summary>
        bool RaiseAnomaly(int iClockNumber, string iReqType, string ReqShiftCode = null);
        List<welrobex_itime_RSA2_Employee_CheckCall_Anomalies> GetRSACheckCallAnomalies(int clockno, DateTime dateFrom, DateTime dateTo);
    }
}
