/*
 * Maps one Shift_Swap_Requests row, keyed on SWR_ID. It holds a clock number, shift date and
 * count, a rule set, a cover clock number, swap and grouped cover links, confirm, processing and
 * cover group flags, the raised date and a note. The constructor sets only the two bools, so all
 * other columns keep their type defaults.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using System;

namespace iTimeBusinessLayer.Data
{

    [TableMapping("Shift_Swap_Requests", null, null)]
    [Entity(typeof(ShiftSwapRequest))]
    public class Shift_Swap_RequestsDTO : BaseObject<Shift_Swap_RequestsDTO>, IShift_Swap_RequestsDTO
    {

        [DataMapping("SWR_ID", false, false, null, null)]
        [TableUniqueKeyAttribute]
        public int SWR_ID { get; set; }
        [DataMapping("SWR_Clock_No", true, false, null, null)]
        public int SWR_Clock_No { get; set; }
        [DataMapping("SWR_Shift_Date", true, false, null, null)]
        public DateTime SWR_Shift_Date { get; set; }
        [DataMapping("SWR_Shift_Count", true, false, null, null)]
        public int SWR_Shift_Count { get; set; }
        [DataMapping("SWR_Rule_Set", true, false, null, null)]
        public int SWR_Rule_Set { get; set; }
        [DataMapping("SWR_Request_Cover_Clock_No", true, false, null, null)]
        public int SWR_Request_Cover_Clock_No { get; set; }
        /// <summary>
        /// The swap link is an int, while SWR_Grouped_Cover_Request_Link is a string. The two link
        /// columns are therefore not interchangeable in code.
        /// </summary>
        [DataMapping("SWR_Request_Swap_Link", true, false, null, null)]
        public int SWR_Request_Swap_Link { get; set; }
        [DataMapping("SWR_Confirm_Link", true, false, null, null)]
        public bool SWR_Confirm_Link { get; set; }
        /// <summary>
        /// Its first DataMapping flag is false, as on the SWR_ID key, while every other column in
        /// this class passes true.
        /// </summary>
        [DataMapping("SWR_Date_Raised", false, false, null, null)]
        public DateTime SWR_Date_Raised { get; set; }
        [DataMapping("SWR_Processing", true, false, null, null)]
        public bool SWR_Processing { get; set; }
        [DataMapping("SWR_Note", true, false, null, null)]
        public string SWR_Note { get; set; }
        [DataMapping("SWR_Grouped_Cover_Request_Link", true, false, null, null)]
        public string SWR_Grouped_Cover_Request_Link { get; set; }
        [DataMapping("SWR_For_Cover_Group", true, false, null, null)]
        public bool SWR_For_Cover_Group { get; set; }

        /// <summary>
        /// Both assignments repeat the bool default. A new request therefore starts with
        /// SWR_Confirm_Link, SWR_Processing and also SWR_For_Cover_Group all false.
        /// </summary>
        public Shift_Swap_RequestsDTO()
        {
            SWR_Confirm_Link = false;
            SWR_Processing = false;
        }

    }
}
