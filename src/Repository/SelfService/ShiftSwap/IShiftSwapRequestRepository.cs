/*
 * Contract for shift swap requests. It counts swaps processed for a clock number and date, and
 * fetches requests one at a time, by employee and date range, or by a grouped-cover link. It also
 * hands the next request to a processor, sends cover and targeted swap messages, and sets a
 * confirm flag on a request.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftSwapRequestRepository
    {
        int GetCountOfShiftSwapsProcessedForClockNoDate(int clockNo, DateTime shiftDate);
        /// <summary>
        /// excludeRequestID names a request id to be left out of the rows found for the link.
        /// </summary>
        List<ShiftSwapRequest> GetGroupedCoverByLink(string groupedCoverRequestLink, int excludeRequestID);
        ShiftSwapRequest GetNextShiftSwapForProcessor();
        ShiftSwapRequest GetShiftCoverRequest(int SWR_ID);        
        List<ShiftSwapRequest> GetShiftSwapsForEmployee(int clockNo, DateTime fromDate, DateTime toDate);
        void SendCoverRequestMessage(int requesterClockNo, int targetClockNo, DateTime shiftdate, string shiftnames, string notes);
        /// <summary>
        /// Unlike the cover message, this one carries a date and shift names for both the requester
        /// and the target.
        /// </summary>
        void SendTargettedSwapMessage(int requesterClockNo,
            int targetClockNo,
            DateTime shiftdateReq, DateTime shiftdateTarg,
            string shiftnamesReq, string shiftnamesTarg, string notes);

        void UpdateRequestConfirmlink(int SWR_ID, bool Confirm);
    }
}
