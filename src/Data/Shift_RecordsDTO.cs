/*
 * Holds one row of the Shift_Records table, keyed by clock number, shift date and SHR_WKD_Code
 * together, and links to the Shift_Records business entity. Start, finish, clock-in and clock-out
 * are each stored as a separate nullable date and time pair. The constructor fills the minutes,
 * bonus, late flag and notes so they are not left empty, and leaves the key and every date to the
 * caller.
 */
using System;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements IShift_RecordsDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Shift_Records
	/// </remarks>
	[TableMapping("Shift_Records", null, null)]
	[Entity(typeof(Business.Shift_Records))]
	public class Shift_RecordsDTO : BaseKeyWrite <Shift_RecordsDTO>, IShift_RecordsDTO {

		/// <summary>
		/// This is one of three TableUniqueKey properties, and a row is identified only by all
		/// three together.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SHR_Clock_No", true, false)]
		public int SHR_Clock_No { get; set; }
		/// <summary>
		/// Because this is a non-nullable DateTime, it holds DateTime.MinValue rather than null
		/// until it is assigned.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SHR_Shift_Date", true, false)]
		public DateTime SHR_Shift_Date { get; set; }
		[TableUniqueKey]
		[DataMapping("SHR_WKD_Code", true, false)]
		public string SHR_WKD_Code { get; set; }
		[DataMapping("SHR_Minutes", true, false)]
		public int SHR_Minutes { get; set; }
		[DataMapping("SHR_Week_No", true, false)]
		public int? SHR_Week_No { get; set; }
		[DataMapping("SHR_Notes", true, false)]
		public string SHR_Notes { get; set; }
		[DataMapping("SHR_Clocked_Late", true, false)]
		public char? SHR_Clocked_Late { get; set; }
		[DataMapping("SHR_Bonus", true, false)]
		public decimal SHR_Bonus { get; set; }
		[DataMapping("SHR_Start_Date", true, false)]
		public DateTime? SHR_Start_Date { get; set; }
		[DataMapping("SHR_Start_Time", true, false)]
		public DateTime? SHR_Start_Time { get; set; }
		[DataMapping("SHR_Finish_Date", true, false)]
		public DateTime? SHR_Finish_Date { get; set; }
		[DataMapping("SHR_Finish_Time", true, false)]
		public DateTime? SHR_Finish_Time { get; set; }
		[DataMapping("SHR_ClockIn_Date", true, false)]
		public DateTime? SHR_ClockIn_Date { get; set; }
		[DataMapping("SHR_ClockIn_Time", true, false)]
		public DateTime? SHR_ClockIn_Time { get; set; }
		[DataMapping("SHR_ClockOut_Date", true, false)]
		public DateTime? SHR_ClockOut_Date { get; set; }
		[DataMapping("SHR_ClockOut_Time", true, false)]
		public DateTime? SHR_ClockOut_Time { get; set; }
		/// <summary>
		/// The constructor does not set this, so a new instance starts with sequence number 0.
		/// </summary>
		[DataMapping("SHR_SeqNo", true, false)]
		public int SHR_SeqNo { get; set; }
		[DataMapping("SHR_Tolerance_Before", true, false)]
		public DateTime? SHR_Tolerance_Before { get; set; }
		[DataMapping("SHR_Tolerance_After", true, false)]
		public DateTime? SHR_Tolerance_After { get; set; }
		[DataMapping("SHR_OGS_Code", true, false)]
		public string SHR_OGS_Code { get; set; }
		[DataMapping("SHR_Creation_Date", true, false)]
		public DateTime? SHR_Creation_Date { get; set; }


		/// <summary>
		/// SHR_Bonus, SHR_Minutes and SHR_Notes get zero or empty values, so a new row carries no
		/// nulls in those columns. The key properties and every nullable date are left for the
		/// caller.
		/// </summary>
		public Shift_RecordsDTO() : base() {
			SHR_Bonus = 0;
			SHR_Clocked_Late = '0';
			SHR_Minutes = 0;
			SHR_Notes = "";
		}
	}
}
