/*
 * Contract for the shifts attached to swap and cover requests. It looks up shifts by request id,
 * for active requests, and as cover records by clock number, date and shift. It also has an insert
 * taking ids, a status and a user string, and a helper that combines dates and times.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftSwapRequestShiftRepository
    {
        List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.ShiftSwapRequestShift> GetShiftsForActiveRequests(int clockNo, DateTime shiftDate);
        List<ShiftSwapRequestShift> GetShiftSwapRequestShift(int SWS_SWR_Id);
        /// <summary>
        /// Returns nothing directly; the two results come back through the out arguments
        /// fromtimeOut and totimeOut, which come from the shift date and the two input times.
        /// </summary>
        void PutDatesIntoTimes(DateTime shiftdate, DateTime fromtimeIn, DateTime totimeIn, out DateTime fromtimeOut, out DateTime totimeOut);
        List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.ShiftSwapRequestShift> GetShiftSwapShiftCoverRequestRecords(int clocknumber, DateTime shiftdate, string shift);
        void InsertShiftSwapShiftCoverRequest(int p_SWR_Ids, int p_status, string user);
        /// <summary>
        /// Returns request rows over a date range. p_includeShifts defaults to false and p_wkdCode
        /// is optional, so callers can pass only the clock number and the dates.
        /// </summary>
        List<ShiftSwapRequest> GetShiftSwapShiftCoverRequestRecords_New(int p_clockNumber, DateTime p_shiftDateFrom, DateTime p_shiftDateTo, bool p_includeShifts = false, string p_wkdCode = "");
        
    }
}
