/*
 * Holds the details of one calendar event on a single date: an absence type and code, a period,
 * times, a note and target shifts.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.Calendar
{
    public class EventRequest
    {
        public EventRequest() { }

        public EventRequest(DateTime date)
        {
            Date = date;
            // DateMilliseconds is the date's offset from 1970-01-01 in milliseconds, as text, with
            // no time-zone conversion; 1970-01-02 gives "86400000".
            DateMilliseconds = date.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
        }

        public DateTime Date { get; set; }
        public string DateMilliseconds { get; set; }
        public string AType { get; set; }
        public int ACode { get; set; }
        public int SubCode { get; set; }
        public string SelectedPeriod { get; set; }
        public TimeSpan? From { get; set; }
        public TimeSpan? To { get; set; }
        public TimeSpan? Time { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// ReturnMessages is a field with no initialiser, so it is null until a caller assigns it.
        /// </summary>
        public List<string> ReturnMessages;
        public bool Deleted { get; set; }
        public List<TargetShift> Shifts { get; set; }
    }

}
