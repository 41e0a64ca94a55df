using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Safety Equipment List'
	/// </summary>
	[TableMapping("Safety Equipment List", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.SafetyEquipmentList))]
	public class SafetyEquipmentListDTO : BaseObject<SafetyEquipmentListDTO>, ISafetyEquipmentListDTO
	{
		/// <summary>
		/// SAL_Code is an int key used in the same way as RAL_Code in the risk assessment list.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("SAL_Code", false, false, null, null)]
		public int SAL_Code { get; set; }
		
		/// <summary>
		/// This maps to a table name that contains spaces, "Safety Equipment List", and the mapping
		/// must keep that exact name.
		/// </summary>
		[DataMapping("SAL_Name", true, false, null, null)]
		public string SAL_Name { get; set; }
		

	}
}
