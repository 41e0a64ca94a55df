/*
 * Declares one query that returns DayViewAbsenteeRequest entries for a clock number, a shift date
 * and a shift code.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDayViewAbsenteeRequestRepository
    {
        List<DayViewAbsenteeRequest> GetDayViewAbsenteeRequest(int empClockNumber, DateTime ShiftDate, string ShiftCode);
    }
}
