/*
 * Contract that returns clocking records for one clock number between a from date and a to date.
 */
using iTimeBusinessLayer.Business.SelfService;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService
{
    public interface ISSClockingRecordsRepository
    {
        List<SSClockingRecords> FromClockNumberForDates(int ClockNo, DateTime FromDate, DateTime ToDate);
    }

}
