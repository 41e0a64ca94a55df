using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Calendar;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    /// <summary>
    /// Used to return a set of calendar dates and a response following booking.
    /// </summary>
    public class BookingEvent
    {
        /// <summary>
        /// This is the message reported back to the caller after booking.
        /// </summary>
        public string Response { get; set; }
        public List<EventRequest> Events = new List<EventRequest>();
        /// <summary>
        /// This holds the calendar entries to redisplay for the dates affected by the booking.
        /// </summary>
        public List<CalendarDisplay> DisplayList = new List<CalendarDisplay>();
        public List<HsaSummary> Hsa = new List<HsaSummary>();
    }
}
