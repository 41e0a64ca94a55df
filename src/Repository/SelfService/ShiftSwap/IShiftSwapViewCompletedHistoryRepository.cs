/*
 * Contract that returns completed swap history for one clock number between two dates, using the
 * same ShiftSwapHistory type as the shift cover contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftSwapViewCompletedHistoryRepository
    {
        List<ShiftSwapHistory> ShiftSwapCompletedHistoryForClockNoAndRange(int clockNo, DateTime from, DateTime to);
    }
}
