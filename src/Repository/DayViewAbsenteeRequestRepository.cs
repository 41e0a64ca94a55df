using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for AbsenteeRequest entries
    /// </summary>
    public class DayViewAbsenteeRequestRepository : IDayViewAbsenteeRequestRepository
    {
        /// <summary>
        /// Holds the shared instance; this class declares no private constructor, so other code can
        /// still create its own instances.
        /// </summary>
        private static volatile IDayViewAbsenteeRequestRepository instance;
        private static object syncRoot = new Object();

        public static IDayViewAbsenteeRequestRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Second check inside the lock so only one instance is created when
                        // several threads race here.
                        if (instance == null)
                            instance = new DayViewAbsenteeRequestRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Gets a list of AbsenteeRequest entries for the passed employee.
        /// </summary>
        /// <param name="empClockNumber">The Employee's ClockNumber.</param>
        /// <param name="ShiftDate">The Shift Date to search on.</param>
        /// <param name="ShiftCode">The code of the Employee's Shift Pattern for the date.</param>
        /// <returns>A list of AbsenteeRequest Data</returns>
        public List<DayViewAbsenteeRequest> GetDayViewAbsenteeRequest(int empClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@EmpClockNumber", empClockNumber));
            // The time of day is dropped, so any time on the shift day gives the same result.
            parameters.Add(new DataParameter("@ShiftDate", ShiftDate.Date));
            parameters.Add(new DataParameter("@ShiftCode", ShiftCode));
            // Selects the request branch of the shared procedure; the name must stay in step with
            // what the procedure recognises.
            parameters.Add(new DataParameter("@TableName", "AbsenteeRequest"));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<DayViewAbsenteeRequestDTO>("isys_GetDayViewTransactionalRecords", parameters.ToArray()).Wrap<DayViewAbsenteeRequest>();
        }
    }
}
