using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository over the procedure that closes an employee's position at a leave date.
    /// </summary>
    public sealed class isys_itime_RSA2_ClosePositionRepository : Iisys_itime_RSA2_ClosePositionRepository
    {
        private static volatile Iisys_itime_RSA2_ClosePositionRepository instance;
        private static object syncRoot = new Object();

        private isys_itime_RSA2_ClosePositionRepository() { }

        public static Iisys_itime_RSA2_ClosePositionRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_itime_RSA2_ClosePositionRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// True when the employee position exists and can close on the leave date (not before its
        /// start). With persist 1 the leave date is also written; with 0 only the answer is given.
        /// </summary>
        public bool GetClosedPositionPersist(DateTime leavedate, int epoId, int persist)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("LeaveDate", leavedate.Date));
            parms.Add(new DataParameter("EPO_Id", epoId));
            parms.Add(new DataParameter("Persist", persist));

            welrobex_itime_RSA2_ClosePositionDTO result = DataLayer.GetDataLayer.GetUsingStoredProcedure<welrobex_itime_RSA2_ClosePositionDTO>("isys_itime_RSA2_ClosePosition", parms.ToArray());

            return result != null && result.status;
        }
    }
}
