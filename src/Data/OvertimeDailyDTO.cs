/*
 * Defines a data object tied by its attributes to the "Overtime Daily" table and to the
 * OvertimeDaily entity type, with each property carrying the name of the column it maps to. It has
 * no logic apart from a constructor that sets one default. Every other value starts as null, or as
 * 0 for the two int fields, until something assigns it.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using welrobex.Common.Data;
    using iTimeBusinessLayer.IData;

	[TableMapping("Overtime Daily")]
    [Entity(typeof(OvertimeDaily))]
	public class OvertimeDailyDTO : BaseObject<OvertimeDailyDTO>,IOvertimeDailyDTO
	{
		/// <summary>
		/// OTD_Code is the int key. It is the only mapping in this class that is given a second
		/// argument, false.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("OTD_Code", false)]
		public int OTD_Code { get; set; }

		[DataMapping("OTD_Clock_No")]
		public int OTD_Clock_No { get; set; }

		[DataMapping("OTD_Shift_Date")]
		public DateTime? OTD_Shift_Date { get; set; }

		[DataMapping("OTD_WKD_Code")]
		public string OTD_WKD_Code { get; set; }

		[DataMapping("OTD_ACT_Code")]
		public string OTD_ACT_Code { get; set; }

		[DataMapping("OTD_CC_Code")]
		public string OTD_CC_Code { get; set; }

		[DataMapping("OTD_OVC_Code")]
		public string OTD_OVC_Code { get; set; }

		[DataMapping("OTD_Mins")]
		public int? OTD_Mins { get; set; }

		[DataMapping("OTD_Hourly_Rate")]
		public decimal? OTD_Hourly_Rate { get; set; }

		[DataMapping("OTD_Factor")]
		public int? OTD_Factor { get; set; }

		[DataMapping("OTD_Authorised")]
		public char? OTD_Authorised { get; set; }

		[DataMapping("OTD_Invalid_Mins")]
		public int? OTD_Invalid_Mins { get; set; }

		/// <summary>
		/// The mapping string spells MIns with a capital I, unlike OTD_Invalid_Mins. Keep it
		/// exactly as written, since it names the column and is not derived from the property name.
		/// </summary>
		[DataMapping("OTD_Valid_MIns")]
		public int? OTD_Valid_MIns { get; set; }

		[DataMapping("OTD_Type")]
		public string OTD_Type { get; set; }

		[DataMapping("OTD_Id")]
		public string OTD_Id { get; set; }

		[DataMapping("OTD_Query")]
		public char? OTD_Query { get; set; }

		[DataMapping("OTD_Start_Date")]
		public DateTime? OTD_Start_Date { get; set; }

		[DataMapping("OTD_Start_Time")]
		public DateTime? OTD_Start_Time { get; set; }

		[DataMapping("OTD_Finish_Date")]
		public DateTime? OTD_Finish_Date { get; set; }

		[DataMapping("OTD_Finish_Time")]
		public DateTime? OTD_Finish_Time { get; set; }

		[DataMapping("OTD_Authorised1")]
		public char? OTD_Authorised1 { get; set; }

		[DataMapping("OTD_Is_ShiftZoned")]
		public char? OTD_Is_ShiftZoned { get; set; }

        /// <summary>
        /// A new instance starts with OTD_Is_ShiftZoned set to 'N'. The other nullable fields start
        /// null, and OTD_Code and OTD_Clock_No start at 0.
        /// </summary>
        public OvertimeDailyDTO()
        {
            OTD_Is_ShiftZoned = 'N';
        }
        

	}
}
