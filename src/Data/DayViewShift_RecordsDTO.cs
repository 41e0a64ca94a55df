/*
 * Models one shift record for a day view, tagged with an Entity attribute naming
 * DayViewShiftRecords and implementing IDayViewShiftRecordsDTO. Three properties carry
 * TableUniqueKey. The rest hold planned start and finish, actual clock-in and clock-out,
 * tolerance, sequence and note data, with dates and times kept as separate values. The constructor
 * seeds a few defaults, and everything else starts at its type default.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(DayViewShiftRecords))]
	public class DayViewShift_RecordsDTO : IDayViewShiftRecordsDTO
	{
		/// <summary>
		/// Clock number, shift date and WKD code are the three properties marked with
		/// TableUniqueKey, so together they form this row's key set.
		/// </summary>
		[DataMapping("SHR_Clock_No", true)]
		[TableUniqueKey()]
		public int SHR_Clock_No { get; set; }

		[DataMapping("SHR_Shift_Date", true)]
		[TableUniqueKey()]
		public DateTime SHR_Shift_Date { get; set; }

		[DataMapping("SHR_WKD_Code", true)]
		[TableUniqueKey()]
		public string SHR_WKD_Code { get; set; }

		[DataMapping("SHR_Minutes", true)]
		public int SHR_Minutes { get; set; }

		[DataMapping("SHR_Week_No", true)]
		public int? SHR_Week_No { get; set; }

		[DataMapping("SHR_Notes", true)]
		public string SHR_Notes { get; set; }

		[DataMapping("SHR_Clocked_Late", true)]
		public char? SHR_Clocked_Late { get; set; }

		[DataMapping("SHR_Bonus", true)]
		public decimal SHR_Bonus { get; set; }

		[DataMapping("SHR_Start_Date", true)]
		public DateTime? SHR_Start_Date { get; set; }

		[DataMapping("SHR_Start_Time", true)]
		public DateTime? SHR_Start_Time { get; set; }

		[DataMapping("SHR_Finish_Date", true)]
		public DateTime? SHR_Finish_Date { get; set; }

		[DataMapping("SHR_Finish_Time", true)]
		public DateTime? SHR_Finish_Time { get; set; }

		[DataMapping("SHR_ClockIn_Date", true)]
		public DateTime? SHR_ClockIn_Date { get; set; }

		[DataMapping("SHR_ClockIn_Time", true)]
		public DateTime? SHR_ClockIn_Time { get; set; }

		[DataMapping("SHR_ClockOut_Date", true)]
		public DateTime? SHR_ClockOut_Date { get; set; }

		[DataMapping("SHR_ClockOut_Time", true)]
		public DateTime? SHR_ClockOut_Time { get; set; }

		[DataMapping("SHR_SeqNo", true)]
		public int SHR_SeqNo { get; set; }

		[DataMapping("SHR_Tolerance_Before", true)]
		public DateTime? SHR_Tolerance_Before { get; set; }

		[DataMapping("SHR_Tolerance_After", true)]
		public DateTime? SHR_Tolerance_After { get; set; }

		[DataMapping("SHR_OGS_Code", true)]
		public string SHR_OGS_Code { get; set; }

		[DataMapping("SHR_Creation_Date", true)]
		public DateTime? SHR_Creation_Date { get; set; }

		[DataMapping("WKD_Name", true)]
		public string WKD_Name { get; set; }

		/// <summary>
		/// Bonus and minutes are already zero by default, so the assignments that change anything
		/// are the late flag and the notes. The late flag becomes the character '0' rather than
		/// null, and the notes become an empty string rather than null. SHR_SeqNo and the nullable
		/// dates keep their defaults.
		/// </summary>
		public DayViewShift_RecordsDTO()
		{
			SHR_Bonus = 0;
			SHR_Clocked_Late = '0';
			SHR_Minutes = 0;
			SHR_Notes = "";

		}
	}

}
