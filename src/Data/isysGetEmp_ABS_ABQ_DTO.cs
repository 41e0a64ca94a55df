/*
 * Returns one absence row for an employee, tagged with an Entity attribute naming
 * welrobexGetEmp_ABS_ABQ and implementing IisysGetEmp_ABS_ABQ_DTO. It holds a clock number, shift
 * date, WKD code, type, two integer codes and a period char.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(welrobexGetEmp_ABS_ABQ))]
	public class isysGetEmp_ABS_ABQ_DTO : IisysGetEmp_ABS_ABQ_DTO
	{
		[DataMapping("ABR_Clock_No", true)]
		public int ABR_Clock_No { get; set; }

		[DataMapping("ABR_Shift_Date", true)]
		public DateTime ABR_Shift_Date { get; set; }

		[DataMapping("ABR_WKD_Code", true)]
		public string ABR_WKD_Code { get; set; }

		[DataMapping("ABR_Type", true)]
		public string ABR_Type { get; set; }

		/// <summary>
		/// ABR_Code and ABR_Code2 are both non-nullable ints, so an unset one reads as 0.
		/// </summary>
		[DataMapping("ABR_Code", true)]
		public int ABR_Code { get; set; }
		
		[DataMapping("ABR_Period", true)]
		public char ABR_Period { get; set; }

		[DataMapping("ABR_Code2", true)]
		public int ABR_Code2 { get; set; }

		[DataMapping("x", true)]
		public int x { get; set; }
	}
}
