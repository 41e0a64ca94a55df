using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository
{
    public class DayViewOvertimeDailyRepository : IDayViewOvertimeDailyRepository
    {
        /// <summary>
        /// Holds the shared instance for this overtime repository; it also has no private
        /// constructor.
        /// </summary>
        private static volatile IDayViewOvertimeDailyRepository instance;
        private static object syncRoot = new Object();

        public static IDayViewOvertimeDailyRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so racing threads create a single instance.
                        if (instance == null)
                            instance = new DayViewOvertimeDailyRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Gets a list of OvertimeDaily entries for the passed employee.
        /// </summary>
        /// <param name="empClockNumber">The Employee's ClockNumber.</param>
        /// <param name="ShiftDate">The Start Date for the Shift in question.</param>
        /// <param name="ShiftCode">The code of the Employee's Shift Pattern for the date.</param>
        /// <returns>A list of OvertimeDaily Data</returns>
        public List<DayViewOvertimeRecords> GetDayViewOvertimeRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@EmpClockNumber", empClockNumber));
            // The time of day is discarded before the call.
            parameters.Add(new DataParameter("@ShiftDate", ShiftDate.Date));
            parameters.Add(new DataParameter("@ShiftCode", ShiftCode));
            // Selects the daily overtime branch of the shared procedure; results map to overtime
            // record objects.
            parameters.Add(new DataParameter("@TableName", "OvertimeDaily"));


            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<DayViewOvertimeRecordsDTO>("isys_GetDayViewTransactionalRecords", parameters.ToArray()).Wrap<DayViewOvertimeRecords>();
        }
    }
}
