/*
 * Maps one Shift_Swap_Requests_History row, keyed on SWH_ID. Each row records a status string, an
 * accepting clock number, an approving user, notes and a timestamp against an SWR id. The
 * constructor fills the timestamp, so each new entry is dated at the moment the object is built.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using System;

namespace iTimeBusinessLayer.Data
{

    [TableMapping("Shift_Swap_Requests_History", null, null)]
    [Entity(typeof(ShiftSwapRequestsHistory))]
    public class Shift_Swap_Requests_HistoryDTO : BaseObject<Shift_Swap_Requests_HistoryDTO>, IShift_Swap_Requests_HistoryDTO
    {

        [DataMapping("SWH_ID", false, false, null, null)]
        [TableUniqueKeyAttribute]
        public int SWH_ID { get; set; }
        [DataMapping("SWH_SWR_Id", true, false, null, null)]
        public int SWH_SWR_Id { get; set; }
        [DataMapping("SWH_Status", true, false, null, null)]
        public string SWH_Status { get; set; }
        [DataMapping("SWH_Accepted_By_Clock_No", true, false, null, null)]
        public int SWH_Accepted_By_Clock_No { get; set; }
        [DataMapping("SWH_Approving_User", true, false, null, null)]
        public string SWH_Approving_User { get; set; }
        [DataMapping("SWH_Notes", true, false, null, null)]
        public string SWH_Notes { get; set; }
        [DataMapping("SWH_Timestamp_Date", true, false, null, null)]
        public DateTime SWH_Timestamp_Date { get; set; }

        public Shift_Swap_Requests_HistoryDTO()
        {
            // The clock number starts at 0 and the approving user at null, both matching the type
            // defaults, so a new entry names neither.
            SWH_Accepted_By_Clock_No = 0;
            // This is local time from DateTime.Now, not the UTC that SS_MessageDTO stamps. An
            // entry built at 10:00 on a machine set to UTC+1 stores 10:00, not 09:00.
            SWH_Timestamp_Date = DateTime.Now;
            SWH_Approving_User = null;
        }

    }
}
