/*
 * Contract for a single void call that updates daily records for one clock number and shift date.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_MS_UpdateDailyRecordsRepository
    {
        void UpdateDailyRecordsMS(int clockNo, DateTime shiftDate);
    }
}
