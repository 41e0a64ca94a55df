/*
 * Declares two queries for DayViewActivityRecords with the same parameters, clock number, shift
 * date and shift code; the second is named for simultaneous records.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDayViewActivityRecordsRepository
    {
        List<DayViewActivityRecords> GetDayViewActivityRecords(int empClockNumber, DateTime ShiftDate, string ShiftCode);
        List<DayViewActivityRecords> GetDayViewActivityRecordsSimultaneous(int empClockNumber, DateTime ShiftDate, string ShiftCode);
    }
}
