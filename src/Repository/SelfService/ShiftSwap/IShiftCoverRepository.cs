/*
 * Contract that lists a clock number's incoming swap requests and its own requests, plus its swap
 * history between two dates; the history uses the same ShiftSwapHistory type as the
 * completed-history contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftCoverRepository
    {
        List<ShiftSwapIncomingRequest> GetEmployeeIncomingRequests(int clockNo);
        List<ShiftSwapPersonalRequest> GetEmployeePersonalRequests(int clockNo);
        List<ShiftSwapHistory> GetShiftSwapHistoryForClockNoAndRange(int clockNo, DateTime from, DateTime to);
    }
}
