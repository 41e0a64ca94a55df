using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for ShiftRecords entries
    /// </summary>
    public class DayViewShiftRecordsRepository : IDayViewShiftRecordsRepository
    {
        /// <summary>
        /// Holds the shared instance; no private constructor is declared, so the class can still be
        /// created directly.
        /// </summary>
        private static volatile IDayViewShiftRecordsRepository instance;
        private static object syncRoot = new Object();

        public static IDayViewShiftRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so only one instance is built.
                        if (instance == null)
                            instance = new DayViewShiftRecordsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Gets a list of ShiftRecords entries for the passed employee.
        /// </summary>
        /// <param name="empClockNumber">The Employee's ClockNumber.</param>
        /// <param name="ShiftDate">The Start Date for the Shift in question.</param>
        /// <param name="ShiftCode">The code of the Employee's Shift Pattern for the date.</param>
        /// <returns>A list of ShiftRecords Data</returns>
        public List<DayViewShiftRecords> GetDayViewShiftRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@EmpClockNumber", empClockNumber));
            parameters.Add(new DataParameter("@ShiftDate", ShiftDate.Date));
            // The shift pattern code is passed as given, including null.
            parameters.Add(new DataParameter("@ShiftCode", ShiftCode));
            // Selects the shift records branch of the shared procedure; the DTO used must match
            // its columns.
            parameters.Add(new DataParameter("@TableName", "ShiftRecords"));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<DayViewShift_RecordsDTO>("isys_GetDayViewTransactionalRecords", parameters.ToArray()).Wrap<DayViewShiftRecords>();
        }
    }
}
