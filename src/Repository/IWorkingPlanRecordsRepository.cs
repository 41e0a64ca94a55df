/*
 * Plan record deletion for one clock number and shift date, and a read of records over a date
 * range.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingPlanRecordsRepository
    {
        void DeleteForClockNoAndShiftDate(int clockNo, System.DateTime shiftDate);
        List<WorkingPlanRecords> get_WorkingPlanRecordsByShiftAndClockNumber(int ClockNo, System.DateTime FromDate, System.DateTime ToDate);
    }
}
