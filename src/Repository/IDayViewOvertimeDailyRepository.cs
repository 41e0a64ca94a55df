/*
 * Declares one query that returns DayViewOvertimeRecords for a clock number, a shift date and a
 * shift code.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDayViewOvertimeDailyRepository
    {
        List<DayViewOvertimeRecords> GetDayViewOvertimeRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode);
    }
}
