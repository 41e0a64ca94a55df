/*
 * Declares one query that returns DayViewAbsenteeRecords for a clock number, a shift date and a
 * shift code.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDayViewAbsenteeRecordsRepository
    {
        List<DayViewAbsenteeRecords> GetDayViewAbsenteeRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode);
    }
}
