/*
 * Groups a response text, a date-error flag, the original cancellation requests and two result
 * lists. The constructor creates DisplayList and Hsa empty, while OriginalRequests stays null
 * until assigned.
 */
using iTimeBusinessLayer.Business.SelfService.Calendar;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class CancellingRequestEvent
    {
        public CancellingRequestEvent()
        {
            DisplayList = new List<CalendarDisplay>();
            Hsa = new List<HsaSummary>();
        }
        public string Response { get; set; }
        public bool ErrorsWithDates { get; set; }
        public List<CancellationRequest> OriginalRequests { get; set; }
        public List<CalendarDisplay> DisplayList { get; set; }
        public List<HsaSummary> Hsa { get; set; }
    }

}
