/*
 * Holds one entry of a shift swap's history: the requestor and cover clock numbers, the link to a
 * related request, the working-day code, name and shift times, and the history status, date and
 * notes. It implements only its interface and, unlike its neighbours, gives most mapped fields
 * readable property names.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [Entity(typeof(ShiftSwapHistory))]
    public class ShiftSwapHistoryDTO : IShiftSwapHistoryDTO
    {
        /// <summary>
        /// Each attribute string, such as SWR_ID for RequestID, is what ties the property to its
        /// source field, so renaming a property leaves its mapping as it was.
        /// </summary>
        [DataMapping("SWR_ID", true, false)]
        public int RequestID { get; set; }
        [DataMapping("SWR_Clock_No", true, false)]
        public int RequestorClockNo { get; set; }
        [DataMapping("SWR_Request_Cover_Clock_No", true, false)]
        public int RequestCoverClockNo { get; set; }
        [DataMapping("Requestor_Name", true, false)]
        public string RequestorName { get; set; }
        [DataMapping("SWR_Date_Raised", true, false)]
        public DateTime DateRaised { get; set; }
        [DataMapping("SWR_Request_Swap_Link", true, false)]
        public int RequestSwapLink { get; set; }
        [DataMapping("Original_Shift", true, false)]
        public bool OriginalShift { get; set; }
        [DataMapping("Parent", true, false)]
        public bool Parent { get; set; }
        [DataMapping("Type", true, false)]
        public string Type { get; set; }
        [DataMapping("Target", true, false)]
        public string Target { get; set; }
        [DataMapping("Accepted_By", true, false)]
        public string AcceptedBy { get; set; }
        [DataMapping("Approved_By", true, false)]
        public string ApprovedBy { get; set; }
        [DataMapping("WKD_Code", true, false)]
        public string WorkingDayCode { get; set; }
        [DataMapping("WKD_Name",true, false)]
        public string WorkingDayName { get; set; }
        [DataMapping("SWR_Shift_Date", true, false)]
        public DateTime ShiftDate { get; set; }
        /// <summary>
        /// Start and finish are full DateTime values held apart from ShiftDate, whereas
        /// ShiftSwapRequestGeneralDTO keeps its shift times as strings.
        /// </summary>
        [DataMapping("WKD_Start", true, false)]
        public DateTime ShiftStartTime { get; set; }
        [DataMapping("WKD_Finish", true, false)]
        public DateTime ShiftFinishTime { get; set; }
        [DataMapping("SWH_Status", true, false)]
        public string Status { get; set; }
        [DataMapping("History_Date", true, false)]
        public DateTime HistoryDate { get; set; }
        /// <summary>
        /// The notes come from two mapping names, SWR_Note and SWH_Notes, and are kept as separate
        /// properties.
        /// </summary>
        [DataMapping("SWR_Note", true, false)]
        public string RequestNotes { get; set; }
        [DataMapping("SWH_Notes", true, false)]
        public string HistoryNotes { get; set; }
    }
}
