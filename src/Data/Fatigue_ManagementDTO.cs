/*
 * Holds one row of the Fatigue_Management table: a string key plus five nullable decimal figures.
 * The properties are virtual and carry no logic, and each one is mapped by DataMapping to its
 * same-named column.
 */
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Fatigue_ManagementDTO'
	/// </summary>
	[TableMapping("Fatigue_Management", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Fatigue_Management))]
	public class Fatigue_ManagementDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<Fatigue_ManagementDTO>, IFatigue_ManagementDTO
	{
		/// <summary>
		/// This string is the only property marked with TableUniqueKey, and it is null on a new
		/// instance.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("Fat_PRunsheet_Code", true, false, null, null)]
		public virtual string Fat_PRunsheet_Code { get; set; }
		
		/// <summary>
		/// All five figures are decimal? and may be null. Nothing here checks their range or how
		/// they relate to each other.
		/// </summary>
		[DataMapping("Fat_Hours_Worked", true, false, null, null)]
		public virtual decimal? Fat_Hours_Worked { get; set; }
		
		[DataMapping("Fat_Rest_Breaks", true, false, null, null)]
		public virtual decimal? Fat_Rest_Breaks { get; set; }
		
		[DataMapping("Fat_Sleep_In_Hour", true, false, null, null)]
		public virtual decimal? Fat_Sleep_In_Hour { get; set; }
		
		[DataMapping("Fat_Sleep_In_Travel", true, false, null, null)]
		public virtual decimal? Fat_Sleep_In_Travel { get; set; }
		
		[DataMapping("Fat_Rest_Hours", true, false, null, null)]
		public virtual decimal? Fat_Rest_Hours { get; set; }
		

	}
}
