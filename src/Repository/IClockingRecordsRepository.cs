/*
 * Declares one query that returns GetDayViewClockingRecords entries for a clock number and a shift
 * date.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IClockingRecordsRepository
    {
        List<GetDayViewClockingRecords> GetSQL_ClockingRecords(int clocknumber, DateTime dnoshiftdate);
    }
}
