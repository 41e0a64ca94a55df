/*
 * Runs the stored procedure that updates daily records for one employee clock number and shift
 * date. A shared repository instance is reached through Instance, and the call returns nothing to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;


namespace iTimeBusinessLayer.Repository
{
    public sealed class welrobex_itime_MS_UpdateDailyRecordsRepository : Iisys_itime_MS_UpdateDailyRecordsRepository
    {
        private static readonly object syncRoot = new Object();
        /// <summary>
        /// Volatile, so threads that skip the lock in the getter still read a fully built instance.
        /// </summary>
        private static volatile Iisys_itime_MS_UpdateDailyRecordsRepository instance;

        private welrobex_itime_MS_UpdateDailyRecordsRepository() { }

        #region Singleton instance
        /// <summary>
        /// Property to retreive the singleton object
        /// </summary>
        public static Iisys_itime_MS_UpdateDailyRecordsRepository Instance
        {
            // Double-checked locking: the lock is taken only while no instance exists, and the
            // inner check stops a second one.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new welrobex_itime_MS_UpdateDailyRecordsRepository();
                        }
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller of Instance.
            set { instance = value; }
        }
        #endregion

        public void UpdateDailyRecordsMS(int clockNo, DateTime shiftDate)
        {

            List<DataParameter> cParams = new List<DataParameter>();
            // Parameter names must match the procedure's own parameter names, ClockNo and
            // ShiftDate.
            cParams.Add(new DataParameter("ClockNo", (object)clockNo, DataParameter.ParamDirection.Input));
            cParams.Add(new DataParameter("ShiftDate", (object)shiftDate, DataParameter.ParamDirection.Input));

            // Runs the procedure with both parameters as inputs. Any result or output from it is
            // not read.
            DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_itime_MS_UpdateDailyRecords", cParams.ToArray());

        }

    }
}
