/*
 * Carries a calendar query in and its results out: the caller sets ClockNo and the date range, and
 * DisplayCalendarRequests fills the other members, using Response for failure messages.
 */
using iTimeBusinessLayer.Business.SelfService.Absences;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.Calendar
{
    public class DisplayRequest
    {
        public DisplayRequest() { }

        /// <summary>
        /// Both dates keep only their calendar day, so 14:30 on a date becomes midnight of that
        /// date and the range bounds are whole days.
        /// </summary>
        public DisplayRequest(int clockNumber, DateTime fromDate, DateTime toDate)
        {
            ClockNo = clockNumber;
            FromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day);
            ToDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);
        }

        public int ClockNo { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        //output params
        public List<CalendarDisplay> DisplayList = new List<CalendarDisplay>();
        public string Response { get; set; }

        public DateTime LockDate { get; set; }

        public bool HolidayEnabled { get; set; }
        public bool SicknessPaidEnabled { get; set; }
        public bool SicknessUnPaidEnabled { get; set; }
        public bool AbsencePaidEnabled { get; set; }
        public bool AbsenceUnPaidEnabled { get; set; }
        public bool HASCancellationEnabaled { get; set; }
        public bool ShiftSwapEnabled { get; set; }
        /// <summary>
        /// Like DisplayList, this is a field initialised to an empty list, so it is not null unless
        /// a caller assigns null.
        /// </summary>
        public List<HsaSummary> Hsa = new List<HsaSummary>();
    }
}
