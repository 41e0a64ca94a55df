/*
 * Contract that returns calendar view rows for one clock number between the start and end of a
 * month; the lateness and view options are passed as strings.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Calendar;

namespace iTimeBusinessLayer.Repository.SelfService.Calendar
{
    public interface ICalendarViewRepository
    {
        List<CalendarView> ForClockNoAndShiftDate(int EMP_clockNumber, DateTime startOfMonth, DateTime endOfMonth, string showLateness, string ViewOptions);
    }
}
