/*
 * Fetches activity records for one employee's shift day through the shared stored procedure
 * isys_GetDayViewTransactionalRecords. The procedure's @TableName parameter selects which record
 * set it returns. The two methods differ only in that value, "ActivityRecords" or
 * "ActivityRecordsSimul". Both map the rows to the same DTO and wrap them as
 * DayViewActivityRecords.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for ActivityRecords entries
    /// </summary>
    public class DayViewActivityRecordsRepository : IDayViewActivityRecordsRepository
    {
        private static volatile IDayViewActivityRecordsRepository instance;
        private static object syncRoot = new Object();

        public static IDayViewActivityRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DayViewActivityRecordsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Gets a list of ActivityRecords entries for the passed employee.
        /// </summary>
        /// <param name="empClockNumber">The Employee's ClockNumber.</param>
        /// <param name="ShiftDate">The Start Date for the Shift in question.</param>
        /// <param name="ShiftCode">The code of the Employee's Shift Pattern for the date.</param>
        /// <returns>A list of ActivityRecords Data</returns>
        public List<DayViewActivityRecords> GetDayViewActivityRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("empClockNumber", empClockNumber));
            // .Date drops the time of day, so a value of 14:30 on a given day is sent as midnight
            // of that day.
            parameters.Add(new DataParameter("ShiftDate", ShiftDate.Date));
            parameters.Add(new DataParameter("ShiftCode", ShiftCode));
            // This string chooses the record set that the shared procedure returns. The other
            // day-view repositories call the same procedure with their own values.
            parameters.Add(new DataParameter("@TableName", "ActivityRecords"));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<DayViewActivityRecordsDTO>("isys_GetDayViewTransactionalRecords", parameters.ToArray()).Wrap<DayViewActivityRecords>();
        }
        public List<DayViewActivityRecords> GetDayViewActivityRecordsSimultaneous(int empClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("empClockNumber", empClockNumber));
            parameters.Add(new DataParameter("ShiftDate", ShiftDate.Date));
            parameters.Add(new DataParameter("ShiftCode", ShiftCode));
            // Rows for "ActivityRecordsSimul" are still read as DayViewActivityRecordsDTO, so the
            // procedure's result for this value must have the same column shape as for
            // "ActivityRecords".
            parameters.Add(new DataParameter("@TableName", "ActivityRecordsSimul"));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<DayViewActivityRecordsDTO>("isys_GetDayViewTransactionalRecords", parameters.ToArray()).Wrap<DayViewActivityRecords>();
        }

    }
}
