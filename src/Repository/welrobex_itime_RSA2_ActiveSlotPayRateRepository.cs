/*
 * Looks up the pay rates of the active RSA slots that an employee's shift is booked on, through
 * one stored procedure given the clock number, the day and the shift code. The rows come back as
 * DTOs and are cast, after Wrap, to a list of the business type. Callers reach the class through
 * the Instance singleton, which is built once under a lock and can be replaced through its setter.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class welrobex_itime_RSA2_ActiveSlotPayRateRepository : Iisys_itime_RSA2_ActiveSlotPayRateRepository {
        private static volatile Iisys_itime_RSA2_ActiveSlotPayRateRepository instance;

        private welrobex_itime_RSA2_ActiveSlotPayRateRepository() {
        }

        public static Iisys_itime_RSA2_ActiveSlotPayRateRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) 
                        {
                            instance = new welrobex_itime_RSA2_ActiveSlotPayRateRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        /// <summary>
        /// Pay rates of the active RSA slots that the employee's shift of that day is booked on.
        /// </summary>
        public List<isys_itime_RSA2_ActiveSlotPayRate> GetRSASlotPayRate(string shiftCode, int clockno, DateTime shiftDate)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("ClockNo", clockno));
            // The time of day is dropped by shiftDate.Date, so 23:59 and 00:00 of the same day
            // send the same value.
            parms.Add(new DataParameter("ShiftDate", shiftDate.Date));
            // shiftCode, the method's first argument, is sent last and under the name WKDCode
            // rather than ShiftCode.
            parms.Add(new DataParameter("WKDCode", shiftCode));

            List<isys_itime_RSA2_ActiveSlotPayRateDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<isys_itime_RSA2_ActiveSlotPayRateDTO>("welrobex_itime_RSA2_ActiveSlotPayRate", parms.ToArray());

            return (List<isys_itime_RSA2_ActiveSlotPayRate>)list.Wrap();
        }
    }
}
