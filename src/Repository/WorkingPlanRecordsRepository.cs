/*
 * Deletes and reads the working plan records of one clock number by shift date through the shared
 * data layer. Both methods strip the time from their dates before querying. Instance is a lazily
 * created singleton that can be replaced through its setter.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    // Sealed MEANS CANNOT INHERIT FROM IT.
    public sealed class WorkingPlanRecordsRepository : IWorkingPlanRecordsRepository
    {
        #region PROPERTIES AND VARIABLES

        // Lazy loading singleton
        private static volatile IWorkingPlanRecordsRepository instance;
        private static object syncRoot = new Object();

        #endregion

        #region CONSTRUCTORS
        private WorkingPlanRecordsRepository()
        {
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Double-checked locking: the volatile field and the second null test inside the lock keep
        /// racing threads from creating two instances on first use.
        /// </summary>
        public static IWorkingPlanRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new WorkingPlanRecordsRepository();
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public void DeleteForClockNoAndShiftDate(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", clockNo));
            // Only the date part is sent, so any time on the same day deletes the same rows: those
            // whose shift date equals midnight of that day.
            dataParameters.Add(new DataParameter("shiftDate", shiftDate.Date));

            string whereClause = "WHERE WPR_Clock_No = @clockNo AND WPR_Shift_Date = @shiftDate";

            GetDataLayer.DeleteObject<WorkingPlanRecordsDTO>(null, null, null, whereClause, null, dataParameters.ToArray());
        }

        /// <summary>
        /// The records of the clock number from FromDate to ToDate, both days included, in shift
        /// date order.
        /// </summary>
        public List<WorkingPlanRecords> get_WorkingPlanRecordsByShiftAndClockNumber(int ClockNo, DateTime FromDate, DateTime ToDate)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", ClockNo));
            dataParameters.Add(new DataParameter("fromDate", FromDate.Date));
            dataParameters.Add(new DataParameter("toDate", ToDate.Date));

            // BETWEEN includes both ends once both dates are truncated: a FromDate at 15:00 on day
            // 3 and a ToDate at 08:00 on day 5 become midnight of day 3 and midnight of day 5. A
            // FromDate after ToDate matches no rows.
            string whereClause = "WHERE WPR_Clock_No = @clockNo AND WPR_Shift_Date BETWEEN @fromDate AND @toDate ORDER BY WPR_Shift_Date ASC";
            var list = GetDataLayer.GetObjectList<WorkingPlanRecordsDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<WorkingPlanRecords>)list.Wrap();
        }

        #endregion
    }
}
