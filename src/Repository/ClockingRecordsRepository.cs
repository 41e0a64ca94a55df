using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;
using static welrobex.Common.Data.DataLayer;
using System.Data.SqlClient;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton class for Clocking Repository
    /// </summary>
    public sealed class ClockingRecordsRepository : IClockingRecordsRepository
    {
        /// <summary>
        /// Volatile so a thread that skips the lock sees a fully constructed instance.
        /// </summary>
        private static volatile ClockingRecordsRepository instance;
        private static object syncRoot = new object();

        /// <summary>
        /// private Constructor for creating Singleton instance
        /// </summary>
        private ClockingRecordsRepository() { }

        /// <summary>
        /// public property for accessing Singleton instance
        /// </summary>
        public static ClockingRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                            instance = new ClockingRecordsRepository();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Method to return the list of Clocking Records
        /// </summary>
        /// <param name="clocknumber">Holds the Employee Clock number</param>
        /// <param name="dnoshiftdate">Holds the shift date</param>
        /// <returns>Returns the list of Clocking Records</returns>
        public List<GetDayViewClockingRecords> GetSQL_ClockingRecords(int clocknumber, DateTime dnoshiftdate)
        {
            List<DataParameter> myParams = new List<DataParameter>()
            {
                new DataParameter("@EmpClockNumber", clocknumber),
                new DataParameter("@ShiftDate", dnoshiftdate.ToString("yyyyMMdd"))
            };

            List<DayViewClockingRecordsDTO> dvcr_dto = GetDataLayer.GetListUsingStoredProcedure<DayViewClockingRecordsDTO>("welrobex_GetDayViewClockingRecords", myParams.ToArray());
            // Each DTO from the procedure is wrapped into a GetDayViewClockingRecords for callers.
            return dvcr_dto.Wrap();
             
        }

        public int GetGEOID_ClockingRecords(int clkid)
        {

            // The clocking id goes in as a bound parameter rather than being concatenated into the
            // SQL text.
            string cmdText = "select CLK_GeoID from [Clocking Records]  WHERE CLK_Id = " +
                            "@clkid ";
            List<DataParameter> myParams = new List<DataParameter>()
            {
                new DataParameter("clkid", clkid)
            };

            List<ClockingRecords> lstClk = GetDataLayer.GetObjectListFromSQL<ClockingRecordsDTO>(null, cmdText, null, myParams.ToArray()).Wrap();
            // Assumes the query returned at least one row; an unknown clkid leaves the list empty
            // and indexing it throws.
            return Convert.ToInt32(lstClk[0].data.CLK_GeoID);
        }
    }
}
