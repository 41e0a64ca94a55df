/*
 * Maps one row of the Shift_Swap_Request_Shift table mapping: SWS_ID flagged as the unique key,
 * SWS_SWR_Id, a key code and a timestamp.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [TableMapping("Shift_Swap_Request_Shift")]
    [Entity(typeof(ShiftSwapRequestShift))]
    public class ShiftSwapRequestShiftDTO : welrobex.Common.Data.BaseObject<ShiftSwapRequestShiftDTO>, IShiftSwapRequestShift
    {
        /// <summary>
        /// New instances start stamped with local time from DateTime.Now, so SWS_Timestamp_Date is
        /// set even if no caller assigns it; a later assignment replaces it.
        /// </summary>
        public ShiftSwapRequestShiftDTO()
        {
            SWS_Timestamp_Date = DateTime.Now;

        }
        [DataMapping("SWS_ID", false, false)]
        [welrobex.Common.Data.DataAttributes.TableUniqueKey]
        public int SWS_ID { get; set; }
        [DataMapping("SWS_SWR_Id", true, false)]
        public int SWS_SWR_Id { get; set; }
        [DataMapping("SWS_Key_WKD_Code", true, false)]
        public string SWS_Key_WKD_Code { get; set; }
        [DataMapping("SWS_Timestamp_Date", true, false)]
        public DateTime SWS_Timestamp_Date { get; set; }
    }
}
