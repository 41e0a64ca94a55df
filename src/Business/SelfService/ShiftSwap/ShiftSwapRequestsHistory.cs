/*
 * Wraps one Shift_Swap_Requests_HistoryDTO row of a shift swap request's history. The
 * three-argument constructor builds a new entry for a request id with its status, notes and the
 * current time, and SaveRecord writes it through the DTO.
 */
using System;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapRequestsHistory : IEntity<Shift_Swap_Requests_HistoryDTO>
    {
        public Shift_Swap_Requests_HistoryDTO data { get; set; }

        public ShiftSwapRequestsHistory()
        {
            data = new Shift_Swap_Requests_HistoryDTO();
        }

        public ShiftSwapRequestsHistory(Shift_Swap_Requests_HistoryDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// A new history entry of the request, stamped now.
        /// </summary>
        public ShiftSwapRequestsHistory(int swrId, string status, string notes)
        {
            data = new Shift_Swap_Requests_HistoryDTO();
            data.SWH_SWR_Id = swrId;
            data.SWH_Status = status;
            data.SWH_Notes = notes;
            // Local time from DateTime.Now, not UTC.
            data.SWH_Timestamp_Date = DateTime.Now;
        }

        public void SaveRecord()
        {
            data.Save();
        }
    }
}
