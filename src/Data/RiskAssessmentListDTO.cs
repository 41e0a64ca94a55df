using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Risk Assessment List'
	/// </summary>
	[TableMapping("Risk Assessment List", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.RiskAssessmentList))]
	public class RiskAssessmentListDTO : BaseObject<RiskAssessmentListDTO>, IRiskAssessmentListDTO
	{
		/// <summary>
		/// RAL_Code is an int, not a string, even though it is named as a code. It is mapped with
		/// false as the second argument, as the int IDs are.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("RAL_Code", false, false, null, null)]
		public int RAL_Code { get; set; }
		
		/// <summary>
		/// This maps to a table name that contains spaces, "Risk Assessment List", and the mapping
		/// must keep that exact name.
		/// </summary>
		[DataMapping("RAL_Name", true, false, null, null)]
		public string RAL_Name { get; set; }
		

	}
}
