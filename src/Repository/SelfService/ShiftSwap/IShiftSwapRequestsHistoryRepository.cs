/*
 * Contract over swap request history: a count of swaps processed for an acceptor, the failed
 * history rows for a request, one entry by history id, and the latest entry for a request.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftSwapRequestsHistoryRepository
    {
        int GetCountOfShiftSwapsProcessedForAcceptor( int clockNo);
        List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory> GetFailedHistoryForRequest(int requestId);
        iTimeBusinessLayer.Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory GetInstance(int historyId);
        iTimeBusinessLayer.Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory GetLatestHistoryForRequest(int requestId);
    }


}
