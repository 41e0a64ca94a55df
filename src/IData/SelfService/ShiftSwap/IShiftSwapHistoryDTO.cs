/*
 * Settable history entry for a shift swap request: request id, requestor and cover clock numbers,
 * requestor name, raising date and swap link id, original-shift and parent flags, text fields for
 * type, target, acceptor and approver, the working-day code and name, shift date and times, and a
 * status with its history date and notes.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
    public interface IShiftSwapHistoryDTO
    {
        int RequestID { get; set; }
        int RequestorClockNo { get; set; }
        int RequestCoverClockNo { get; set; }
        string RequestorName { get; set; }
        DateTime DateRaised { get; set; }
        int RequestSwapLink { get; set; }
        bool OriginalShift { get; set; }
        bool Parent { get; set; }

        string Type { get; set; }
        string Target { get; set; }
        string AcceptedBy { get; set; }
        string ApprovedBy { get; set; }
        string WorkingDayCode { get; set; }
        string WorkingDayName { get; set; }

        DateTime ShiftDate { get; set; }
        DateTime ShiftStartTime { get; set; }
        DateTime ShiftFinishTime { get; set; }
        string Status { get; set; }
        DateTime HistoryDate { get; set; }
        string RequestNotes { get; set; }
        string HistoryNotes { get; set; }
    }
}
