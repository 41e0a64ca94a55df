/*
 * Settable general swap request view combining requestor, acceptor and approver clock numbers or
 * names with shift date and name, status, request and history notes, the SWR_ID and SWH_ID ids,
 * and link values.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
    public interface IShiftSwapRequestGeneralDTO
    {     
        int RequestorClockNo { get; set; }
        int AcceptorClockNo { get; set; }
        string Status { get; set; }
        DateTime ShiftDate { get; set; }
        string NameOfRequestor { get; set; }
        string ShiftName { get; set; }
        /// <summary>
        /// Start and finish times are strings here, unlike the DateTime times in the other swap
        /// contracts, so any formatting happens before they are set.
        /// </summary>
        string ShiftStartTime { get; set; }
        string ShiftFinishTime { get; set; }
        string AcceptorName { get; set; }
        string ApproverName { get; set; }
        int SWR_ID { get; set; }
        int SWH_ID { get; set; }
        string Notes { get; set; }
        string HistoryNotes { get; set; }
        int RequestCoverClockNo { get; set; }
        int RequestSwapLink { get; set; }
        bool ConfirmLink { get; set; }
        /// <summary>
        /// GroupedCoverLink is a string, whereas RequestSwapLink is an int and ConfirmLink a bool.
        /// </summary>
        string GroupedCoverLink { get; set; }
    }
}
