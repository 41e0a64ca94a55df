/*
 * Declares reads over CalendarHolidayGlobal: all entries, a single entry for one date or one
 * holiday type code, the entries in a from-to range, and an ordered list.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public interface ICalendarHolidayGlobalRepository
    {
        List<CalendarHolidayGlobal> GetAll();
        CalendarHolidayGlobal GetByDate(DateTime date);
        List<CalendarHolidayGlobal> GetByRange(DateTime from, DateTime to);
        CalendarHolidayGlobal GetCalendarHolidayGlobalByHolidayTypeCode(int code);
        List<CalendarHolidayGlobal> GetListOrderedByGlobalHolidayDate();
    }
}
