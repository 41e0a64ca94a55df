/*
 * Declares one query that returns DayViewShiftRecords for a clock number, a shift date and a shift
 * code.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDayViewShiftRecordsRepository
    {
        List<DayViewShiftRecords> GetDayViewShiftRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode);
    }
}
