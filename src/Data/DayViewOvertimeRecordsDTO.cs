/*
 * Holds one overtime row for a day view as a plain property bag. The class is tagged with an
 * Entity attribute naming DayViewOvertimeRecords, implements IDayViewOvertimeDailyDTO, and gives
 * each property a DataMapping with its column name. It has no methods or state of its own, so
 * values come and go only through the auto-properties. Most overtime fields are nullable and stay
 * null when unset, while the PBS_ pay and bill fields are plain value types that fall back to zero
 * or '\0'.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(DayViewOvertimeRecords))]
	public class DayViewOvertimeRecordsDTO : IDayViewOvertimeDailyDTO
	{
		/// <summary>
		/// OTD_Code is the only mapping here given just a column name with no second argument,
		/// unlike every other property in the class.
		/// </summary>
		[DataMapping("OTD_Code")]
		public int OTD_Code { get; set; }

		[DataMapping("OTD_WKD_Code", true)]
		public string OTD_WKD_Code { get; set; }

		[DataMapping("OTD_Mins", true)]
		public int? OTD_Mins { get; set; }

		[DataMapping("OTD_Hourly_Rate", true)]
		public decimal? OTD_Hourly_Rate { get; set; }

		[DataMapping("OTD_Factor", true)]
		public int? OTD_Factor { get; set; }

		[DataMapping("OTD_Authorised", true)]
		public char? OTD_Authorised { get; set; }

		[DataMapping("OTD_Type", true)]
		public string OTD_Type { get; set; }

		[DataMapping("OTD_Id", true)]
		public string OTD_Id { get; set; }

		[DataMapping("OTD_Start_Date", true)]
		public DateTime? OTD_Start_Date { get; set; }

		[DataMapping("OTD_Start_Time", true)]
		public DateTime? OTD_Start_Time { get; set; }

		[DataMapping("OTD_Finish_Date", true)]
		public DateTime? OTD_Finish_Date { get; set; }

		[DataMapping("OTD_Finish_Time", true)]
		public DateTime? OTD_Finish_Time { get; set; }

		[DataMapping("OTD_Authorised1", true)]
		public char? OTD_Authorised1 { get; set; }

		/// <summary>
		/// The cost centre, activity and category names carry two extra arguments, false and a
		/// display label, beyond the single flag the overtime columns use.
		/// </summary>
		[DataMapping("CC_Code", true, false, "Cost Centres")]
		public string CC_Code { get; set; }

		[DataMapping("CC_Name", true, false, "Cost Centres")]
		public string CC_Name { get; set; }

		[DataMapping("ACT_Name", true, false, "Activities")]
		public string ACT_Name { get; set; }


		/// <summary>
		/// The PBS_ members are non-nullable, so a row that supplies none of them still reads as 0,
		/// 0m or '\0' rather than null, and a zero here may mean either a stored zero or no value.
		/// </summary>
		[DataMapping("PBS_ID", true, false)]
		public int PBS_ID
		{
			get;set;
		}

		[DataMapping("PBS_PayRateBase", true, false)]
		public decimal PBS_PayRateBase
		{
			get; set;
		}

		/// <summary>
		/// Pay and bill type are single characters, each paired with an integer value and with a
		/// base and a final decimal rate.
		/// </summary>
		[DataMapping("PBS_PayType", true, false)]
		public char PBS_PayType
		{
			get; set;
		}

		[DataMapping("PBS_PayValue", true, false)]
		public int PBS_PayValue
		{
			get; set;
		}

		[DataMapping("PBS_PayRateFinal", true, false)]
		public decimal PBS_PayRateFinal
		{
			get; set;
		}

		[DataMapping("PBS_BillRateBase", true, false)]
		public decimal PBS_BillRateBase
		{
			get; set;
		}

		[DataMapping("PBS_BillType", true, false)]
		public char PBS_BillType
		{
			get; set;
		}

		[DataMapping("PBS_BillValue", true, false)]
		public int PBS_BillValue
		{
			get; set;
		}

		[DataMapping("PBS_BillRateFinal", true, false)]
		public decimal PBS_BillRateFinal
		{
			get; set;
		}


		[DataMapping("WKD_Name", true)]
		public string WKD_Name { get; set; }

        [DataMapping("OVC_Name", true, false, "Overtime Categories")]
        public string OVC_Name { get; set; }


    }
}
