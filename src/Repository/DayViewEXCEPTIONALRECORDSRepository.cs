using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for DayViewEXCEPTIONALRECORDS entries
    /// </summary>
    public class DayViewEXCEPTIONALRECORDSRepository : IDayViewEXCEPTIONALRECORDSRepository
    {
        /// <summary>
        /// Holds the shared instance; no private constructor is declared for this class.
        /// </summary>
        private static volatile IDayViewEXCEPTIONALRECORDSRepository instance;
        private static object syncRoot = new Object();

        public static IDayViewEXCEPTIONALRECORDSRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so only one instance is created.
                        if (instance == null)
                            instance = new DayViewEXCEPTIONALRECORDSRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Gets a list of ExceptionalRecords entries for the passed employee.
        /// </summary>
        /// <param name="empClockNumber">The Employee's ClockNumber.</param>
        /// <param name="ShiftDate">The Start Date for the Shift in question.</param>
        /// <param name="ShiftCode">The code of the Employee's Shift Pattern for the date.</param>
        /// <returns>A list of the EXCEPTIONALRECORDS Data</returns>
        public List<DayViewEXCEPTIONALRECORDS> GetDayViewExceptionalRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@EmpClockNumber", empClockNumber));
            // The date part only is passed, so the shift day is matched regardless of the time
            // given.
            parameters.Add(new DataParameter("@ShiftDate", ShiftDate.Date));
            parameters.Add(new DataParameter("@ShiftCode", ShiftCode));
            // Selects the exceptional records branch; the DTO class name differs in case from this
            // repository's own type name.
            parameters.Add(new DataParameter("@TableName", "ExceptionalRecords"));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<DayViewExceptionalRecordsDTO>("isys_GetDayViewTransactionalRecords", parameters.ToArray()).Wrap<DayViewEXCEPTIONALRECORDS>();
        }
	}
}
