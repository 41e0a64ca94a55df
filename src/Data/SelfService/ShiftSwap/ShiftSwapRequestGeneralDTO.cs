/*
 * Holds one general swap request row that combines requestor, acceptor and approver names, a
 * status, the shift's date, name and times, request and history ids and notes, the cover clock
 * number and three link fields. Like the count types, it derives from BaseObject, and it is linked
 * to ShiftSwapRequestGeneral.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [Entity(typeof(ShiftSwapRequestGeneral))]
    public class ShiftSwapRequestGeneralDTO : welrobex.Common.Data.BaseObject<ShiftSwapRequestGeneralDTO>, IShiftSwapRequestGeneralDTO
    {
        [DataMapping("Requestor_Clock_No", true, false)]
        public int RequestorClockNo { get; set; }
        [DataMapping("Acceptor_Clock_No", true, false)]
        public int AcceptorClockNo { get; set; }
        [DataMapping("Status", true, false)]
        public string Status { get; set; }
        [DataMapping("Shift_Date", true, false)]
        public DateTime ShiftDate { get; set; }
        [DataMapping("Name_Of_Requestor", true, false)]
        public string NameOfRequestor { get; set; }
        [DataMapping("Shift_Name", true, false)]
        public string ShiftName { get; set; }
        /// <summary>
        /// Start and finish times are strings here, not DateTime as in the history and request
        /// types, so any time arithmetic on them needs parsing first.
        /// </summary>
        [DataMapping("Shift_Start_Time", true, false)]
        public string ShiftStartTime { get; set; }
        [DataMapping("Shift_Finish_Time", true, false)]
        public string ShiftFinishTime { get; set; }
        [DataMapping("Name_Of_Acceptor", true, false)]
        public string AcceptorName { get; set; }
        [DataMapping("Name_Of_Approver", true, false)]
        public string ApproverName { get; set; }
        /// <summary>
        /// SWR_ID and SWH_ID are held together, so one row carries both a request id and a history
        /// id.
        /// </summary>
        [DataMapping("SWR_ID", true, false)]
        public int SWR_ID { get; set; }
        [DataMapping("SWH_ID", true, false)]
        public int SWH_ID { get; set; }
        [DataMapping("Notes", true, false)]
        public string Notes { get; set; }
        [DataMapping("HistoryNotes", true, false)]
        public string HistoryNotes { get; set; }
        [DataMapping("SWR_Request_Cover_Clock_No", true, false)]
        public int RequestCoverClockNo { get; set; }
        /// <summary>
        /// The three links differ in type: RequestSwapLink is an int, ConfirmLink a bool and
        /// GroupedCoverLink a string.
        /// </summary>
        [DataMapping("SWR_Request_Swap_Link", true, false)]
        public int RequestSwapLink { get; set; }
        [DataMapping("SWR_Confirm_Link", true, false)]
        public bool ConfirmLink { get; set; }
        [DataMapping("GroupedCoverLink", true, false)]
        public string GroupedCoverLink { get; set; }

    }
}
