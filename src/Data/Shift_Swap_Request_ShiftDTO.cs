/*
 * Maps one Shift_Swap_Request_Shift row, keyed on SWS_ID, holding an SWR id, a WKD code string and
 * a timestamp. Unlike its neighbours it has no Entity attribute. Its constructor is empty, so
 * every column keeps its type default.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using System;

namespace iTimeBusinessLayer.Data
{

    [TableMapping("Shift_Swap_Request_Shift", null, null)]
    public class Shift_Swap_Request_ShiftDTO : BaseObject<Shift_Swap_Request_ShiftDTO>, IShift_Swap_Request_ShiftDTO
    {

        [DataMapping("SWS_ID", false, false, null, null)]
        [TableUniqueKeyAttribute]
        public int SWS_ID { get; set; }
        [DataMapping("SWS_SWR_Id", true, false, null, null)]
        public int SWS_SWR_Id { get; set; }
        [DataMapping("SWS_Key_WKD_Code", true, false, null, null)]
        public string SWS_Key_WKD_Code { get; set; }
        /// <summary>
        /// This column is non-nullable, so a new object holds DateTime.MinValue here until it is
        /// set.
        /// </summary>
        [DataMapping("SWS_Timestamp_Date", true, false, null, null)]
        public DateTime SWS_Timestamp_Date { get; set; }

        public Shift_Swap_Request_ShiftDTO()
        {

        }

    }
}
