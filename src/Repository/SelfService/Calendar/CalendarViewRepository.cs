/*
 * Loads calendar view rows for one employee over a date range through a stored procedure, also
 * passing a lateness setting and a view-option type, and returns them as wrapped business objects.
 * The repository is reached through one lazily created, replaceable shared instance.
 */
using System;
using System.Dynamic;
using welrobex.Common.Data;
using iTimeBusinessLayer;

namespace iTimeBusinessLayer.Repository.SelfService.Calendar
{
    /// <summary>
    /// Data manager class. Handles all database interaction required by the object.
    /// </summary>
    public sealed class CalendarViewRepository : ICalendarViewRepository
    {

        #region Singleton
        private static object syncRoot = new Object();
        private static volatile ICalendarViewRepository instance;

        // Create SingleTon
        private CalendarViewRepository() { }

        // Auto create CalendarViewRepository object
        public static ICalendarViewRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            // The instance is created only if none exists after taking the lock,
                            // so concurrent first reads share one object.
                            instance = new CalendarViewRepository();
                        }
                    }
                }
                return instance;
            }
            // Auto create CalendarViewRepository object
            set
            {
                instance = value;
            }
        }
        #endregion
        
        #region Retrieve
        public System.Collections.Generic.List<Business.SelfService.Calendar.CalendarView> ForClockNoAndShiftDate(int EMP_clockNumber, DateTime startOfMonth, DateTime endOfMonth, string showLateness, string ViewOptions)
        {
            // Although named for a month, startOfMonth and endOfMonth are sent unchanged as
            // @STARTDATE and @FINISHDATE, and the lateness and view strings go through as they are
            // for the procedure to interpret.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<Data.SelfService.Calendar.CalendarViewDTO>("isys_ss_Absence_Calendarview_ByClockNoandShiftDate", new DataParameter("@ClockNo", EMP_clockNumber), new DataParameter("@STARTDATE", startOfMonth), new DataParameter("@FINISHDATE", endOfMonth), new DataParameter("@LATENESS", showLateness), new DataParameter("@TYPE", ViewOptions)).Wrap();
        }
        #endregion
    }
}
