/*
 * Describes one exception for an employee on a day view, tagged with an Entity attribute naming
 * ExceptionsDayView and implementing IExceptionsDayViewDTO. It pairs the exception's own columns
 * with a WKD code and an EXT name.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(ExceptionsDayView))]
	public class ExceptionsDayViewDTO : IExceptionsDayViewDTO
	{
		/// <summary>
		/// EXC_Code carries TableUniqueKey and, unlike the other properties, is mapped with only a
		/// column name.
		/// </summary>
		[DataMapping("EXC_Code")]
		[TableUniqueKey()]
		public int EXC_Code { get; set; }

		[DataMapping("EXC_EXT_Code", true)]
		public string EXC_EXT_Code { get; set; }

		[DataMapping("EXC_Clock_No", true)]
		public int? EXC_Clock_No { get; set; }

		/// <summary>
		/// EXC_Raise is a plain char, so an unset value reads as '\0', while the clock number and
		/// dates are nullable.
		/// </summary>
		[DataMapping("EXC_Raise", true)]
		public char EXC_Raise { get; set; }

		[DataMapping("EXC_Date", true)]
		public DateTime? EXC_Date { get; set; }

		[DataMapping("EXC_Time", true)]
		public DateTime? EXC_Time { get; set; }

		[DataMapping("EXC_Detail", true)]
		public string EXC_Detail { get; set; }

		[DataMapping("EXC_Shift_Date", true)]
		public DateTime? EXC_Shift_Date { get; set; }

		[DataMapping("WKD_Code", true)]
		public string WKD_Code { get; set; }

		[DataMapping("EXT_Name", true)]
		public string EXT_Name { get; set; }
	}
}
