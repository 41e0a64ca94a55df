/*
 * Holds one absence request row for a day view, tied to DayViewAbsenteeRequest by its Entity
 * attribute, with each property carrying a DataMapping attribute of the same name. It follows the
 * absence record layout under ABQ_ names, but it has no pay or bill basis fields and adds
 * WKD_Name.
 */
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.DayViewAbsenteeRequest))]
    public class DayViewAbsenteeRequestDTO : IDayViewAbsenteeRequestDTO
    {
        #region Static Variables

        #endregion

        /// <summary>
        /// ABQ_Id is the only key-marked property and the only one whose first DataMapping flag is
        /// false.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("ABQ_Id", false, false)]
        public int ABQ_Id { get; set; }

        [DataMapping("ABQ_Type", true, false)]
        public string ABQ_Type { get; set; }

        [DataMapping("ABQ_Start_Date", true, false)]
        public DateTime? ABQ_Start_Date { get; set; }

        [DataMapping("ABQ_Start_Time", true, false)]
        public DateTime? ABQ_Start_Time { get; set; }

        [DataMapping("ABQ_Finish_Date", true, false)]
        public DateTime? ABQ_Finish_Date { get; set; }

        [DataMapping("ABQ_Finish_Time", true, false)]
        public DateTime? ABQ_Finish_Time { get; set; }

        [DataMapping("CC_Code", true, false)]
        public string CC_Code { get; set; }

        [DataMapping("CC_Name", true, false)]
        public string CC_Name { get; set; }

        [DataMapping("ABQ_Is_Authorised1", true, false)]
        public string ABQ_Is_Authorised1 { get; set; }

        [DataMapping("ABQ_Is_Authorised2", true, false)]
        public string ABQ_Is_Authorised2 { get; set; }

        [DataMapping("ABQ_Time", true, false)]
        public int? ABQ_Time { get; set; }

        [DataMapping("ABQ_Time_Unpaid", true, false)]
        public int? ABQ_Time_Unpaid { get; set; }

        [DataMapping("ABQ_Rate", true, false)]
        public decimal? ABQ_Rate { get; set; }

        [DataMapping("ABQ_Bonus", true, false)]
        public decimal? ABQ_Bonus { get; set; }

        /// <summary>
        /// HLT_Paid is a non-nullable char, so it reads '\0' on a new instance instead of null.
        /// </summary>
        [DataMapping("HLT_Paid", true, false)]
        public Char HLT_Paid { get; set; }

        [DataMapping("ABQ_User_Id", true, false)]
        public string ABQ_User_Id { get; set; }

        [DataMapping("ABQ_Name", true, false)]
        public string ABQ_Name { get; set; }

        [DataMapping("ABQ_SubName", true, false)]
        public string ABQ_SubName { get; set; }

        [DataMapping("ABQ_WKD_Code", true, false)]
        public string ABQ_WKD_Code { get; set; }

        [DataMapping("WKD_Name", true, false)]
        public string WKD_Name { get; set; }

        #region Constructors

        /// <summary>
        /// Only the working-day code gets a default here; unlike the record classes, the
        /// authorisation flags, times and amounts are left null.
        /// </summary>
        public DayViewAbsenteeRequestDTO() : base()
        {
            ABQ_WKD_Code = "";
        }

        #endregion
    }
}
