/*
 * Holds one row of the Patrol_Button table: a string key, an int type and a description, mapped to
 * columns of the same names.
 */
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Patrol_Button'
	/// </summary>
	[TableMapping("Patrol_Button", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Patrol_Button))]
	public class Patrol_ButtonDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<Patrol_ButtonDTO>, IPatrol_ButtonDTO
	{
		[TableUniqueKey()]
		[DataMapping("PAB_Code", true, false, null, null)]
		public string PAB_Code { get; set; }
		
		/// <summary>
		/// PAB_Type is a non-nullable int, so it reads 0 until assigned and cannot hold null.
		/// </summary>
		[DataMapping("PAB_Type", true, false, null, null)]
		public int PAB_Type { get; set; }
		
		[DataMapping("PAB_Desc", true, false, null, null)]
		public string PAB_Desc { get; set; }
		

	}
}
