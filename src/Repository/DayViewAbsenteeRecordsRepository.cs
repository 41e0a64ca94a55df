using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for AbsenteeRecords entries
    /// </summary>
    public class DayViewAbsenteeRecordsRepository : IDayViewAbsenteeRecordsRepository
    {
        /// <summary>
        /// Holds the shared instance; volatile so the reference is read fresh outside the lock.
        /// </summary>
        private static volatile IDayViewAbsenteeRecordsRepository instance;
        private static object syncRoot = new Object();


        private DayViewAbsenteeRecordsRepository() { }
        public static IDayViewAbsenteeRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Second check inside the lock so only one instance is ever created by
                        // this getter.
                        if (instance == null)
                            instance = new DayViewAbsenteeRecordsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Gets a list of AbsenteeRecords entries for the passed employee.
        /// </summary>
        /// <param name="empClockNumber">The Employee's ClockNumber.</param>
        /// <param name="ShiftDate">The Shift Date to search on.</param>
        /// <param name="ShiftCode">The code of the Employee's Shift Pattern for the date.</param>
        /// <returns>A list of AbsenteeRecords Data</returns>
        public List<DayViewAbsenteeRecords> GetDayViewAbsenteeRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@EmpClockNumber", empClockNumber));
            // Only the date part is sent, so 14:30 on a given day queries the same records as
            // midnight on that day.
            parameters.Add(new DataParameter("@ShiftDate", ShiftDate.Date));
            parameters.Add(new DataParameter("@ShiftCode", ShiftCode));
            // The shared procedure picks which table's records to return from this name; the DTO
            // below must match the columns it returns for that name.
            parameters.Add(new DataParameter("@TableName", "AbsenteeRecords"));
                       
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<DayViewAbsenteeRecordsDTO>("isys_GetDayViewTransactionalRecords", parameters.ToArray()).Wrap<DayViewAbsenteeRecords>();

        }
    }
}
