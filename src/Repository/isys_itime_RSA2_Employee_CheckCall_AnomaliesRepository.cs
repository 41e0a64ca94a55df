using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for an employee's check call anomalies.
    /// </summary>
    public sealed class isys_itime_RSA2_Employee_CheckCall_AnomaliesRepository : Iisys_itime_RSA2_Employee_CheckCall_AnomaliesRepository
    {
        private static volatile Iisys_itime_RSA2_Employee_CheckCall_AnomaliesRepository instance;
        private static object syncRoot = new Object();

        private isys_itime_RSA2_Employee_CheckCall_AnomaliesRepository() { }

        public static Iisys_itime_RSA2_Employee_CheckCall_AnomaliesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_itime_RSA2_Employee_CheckCall_AnomaliesRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Raises an anomaly (an exception of the request type's code) for the employee now, on
        /// the given shift, and ties it to the check call whose window is open now, if any.
        /// </summary>
        public bool RaiseAnomaly(int iClockNumber, string iReqType, string ReqShiftCode = null)
        {
            ExceptionsDTO anomaly = new ExceptionsDTO();
            anomaly.EXC_EXT_Code = iReqType;
            anomaly.EXC_Clock_No = iClockNumber;
            anomaly.EXC_Raise = 'Y';
            anomaly.EXC_Critical = 'N';
            anomaly.EXC_Date = DateTime.Today;
            anomaly.EXC_Time = DateTime.Now;
            anomaly.EXC_Shift_Date = DateTime.Today;
            anomaly.EXC_WKD_Code = ReqShiftCode ?? "";
            anomaly.Save();

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", iClockNumber));
            parameters.Add(new DataParameter("excCode", anomaly.EXC_Code));

            string sql = "UPDATE Check_Call_DueTimes SET CCD_EXC_Code = @excCode " +
                "WHERE CCD_ClockNo = @clockNo AND GETDATE() BETWEEN CCD_DueTimeEarly AND CCD_DueTimeLate";
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());

            return anomaly.EXC_Code > 0;
        }

        /// <summary>
        /// The employee's check calls due within the dates (whole days), each marked as completed
        /// (a clocking within its window), missed (its window passed without one) or raised (an
        /// anomaly is tied to it), in time order.
        /// </summary>
        public List<welrobex_itime_RSA2_Employee_CheckCall_Anomalies> GetRSACheckCallAnomalies(int clockno, DateTime dateFrom, DateTime dateTo)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("ClockNo", clockno));
            parms.Add(new DataParameter("DateFrom", dateFrom.Date));
            parms.Add(new DataParameter("DateTo", dateTo.Date));

            List<welrobex_itime_RSA2_Employee_CheckCall_AnomaliesDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<welrobex_itime_RSA2_Employee_CheckCall_AnomaliesDTO>("isys_itime_RSA2_Employee_CheckCall_Anomalies", parms.ToArray());

            return (List<welrobex_itime_RSA2_Employee_CheckCall_Anomalies>)list.Wrap();
        }
    }
}
