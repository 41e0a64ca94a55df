/*
 * Maps one row of the Refused Holiday table, keyed on RFH_HolidayRefusedID. It holds a clock
 * number, a code, days, period and flag characters, time and unpaid time, start and finish dates
 * and times, notes, and the users and dates for request and refusal. There is no constructor, so
 * every nullable column starts as null and the two non-nullable ints start at 0 until something
 * sets them.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using System;
using System.Linq.Expressions;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// The square brackets quote the table name because it contains a space.
    /// </summary>
    [TableMapping("[Refused Holiday]", null, null)]
    [Entity(typeof(Refused_Holiday))]
    public class RefusedHolidayDTO : BaseObject<RefusedHolidayDTO>, iTimeBusinessLayer.IData.IRefusedHolidayDTO
    {

		[DataMapping("RFH_HolidayRefusedID", false, false, null, null)]
	    [TableUniqueKeyAttribute]
        public int RFH_HolidayRefusedID { get; set; }
		/// <summary>
		/// Unlike the other RFH_ value columns, this one is a non-nullable int, so a new object
		/// reports 0 here rather than null.
		/// </summary>
		[DataMapping("RFH_ClockNo", true, false, null, null)]
        public int RFH_ClockNo { get; set; }
		[DataMapping("RFH_Code", true, false, null, null)]
        public int? RFH_Code { get; set; }
		[DataMapping("RFH_Days", true, false, null, null)]
        public float? RFH_Days { get; set; }
		[DataMapping("RFH_Period", true, false, null, null)]
        public char? RFH_Period { get; set; }
		[DataMapping("RFH_Flag", true, false, null, null)]
        public char? RFH_Flag { get; set; }
		[DataMapping("RFH_Time", true, false, null, null)]
        public int? RFH_Time { get; set; }
		[DataMapping("RFH_Time_Unpaid", true, false, null, null)]
        public int? RFH_Time_Unpaid { get; set; }
		/// <summary>
		/// Start and finish each have a separate DateTime? date column and time column. Nothing
		/// here combines them, so callers need to read both halves.
		/// </summary>
		[DataMapping("RFH_Start_Date", true, false, null, null)]
        public DateTime? RFH_Start_Date { get; set; }
		[DataMapping("RFH_Start_Time", true, false, null, null)]
        public DateTime? RFH_Start_Time { get; set; }
		[DataMapping("RFH_Finish_Date", true, false, null, null)]
        public DateTime? RFH_Finish_Date { get; set; }
		[DataMapping("RFH_Finish_Time", true, false, null, null)]
        public DateTime? RFH_Finish_Time { get; set; }
		[DataMapping("RFH_Notes", true, false, null, null)]
        public string RFH_Notes { get; set; }
		[DataMapping("RFH_User_Id", true, false, null, null)]
        public string RFH_User_Id { get; set; }
		[DataMapping("RFH_RefusedBy", true, false, null, null)]
        public string RFH_RefusedBy { get; set; }
		[DataMapping("RFH_RequestDate", true, false, null, null)]
        public DateTime? RFH_RequestDate { get; set; }
		[DataMapping("RFH_RefusalDate", true, false, null, null)]
        public DateTime? RFH_RefusalDate { get; set; }
		[DataMapping("RFH_SetBySystem", true, false, null, null)]
        public int? RFH_SetBySystem { get; set; }

    }
}
