/*
 * Carries the details of one refused holiday for a day view, tagged with an Entity attribute
 * naming DayViewRefused_Holiday and implementing IDayViewRefusedHolidayDTO, with every property
 * mapped to its column by name and no logic.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(DayViewRefused_Holiday))]
	public class DayViewRefusedHolidayDTO : IDayViewRefusedHolidayDTO
	{
		[DataMapping("HLT_Name", true)]
		public string HLT_Name { get; set; }

		[DataMapping("HLT_Colour", true)]
		public string HLT_Colour { get; set; }

		[DataMapping("RFH_RefusedBy", true)]
		public string RFH_RefusedBy { get; set; }

		/// <summary>
		/// Refusal date and set-by-system are nullable, so a missing value leaves them null.
		/// </summary>
		[DataMapping("RFH_RefusalDate", true)]
		public DateTime? RFH_RefusalDate { get; set; }

		[DataMapping("RFH_SetBySystem", true)]
		public int? RFH_SetBySystem { get; set; }
	}
}
