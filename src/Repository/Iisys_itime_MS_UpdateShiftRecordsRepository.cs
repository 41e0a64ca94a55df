/*
 * Contract for a single void call that updates shift records for a clock number, shift date and
 * shift code.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_MS_UpdateShiftRecordsRepository
    {
        void UpdateShiftRecordsMS(int clockNo, DateTime shiftDate, string shiftCode);
    }
}
