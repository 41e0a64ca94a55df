using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Religion'
	/// </summary>
	[TableMapping("Religion", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Religion))]
	public class ReligionDTO : BaseObject<ReligionDTO>, IReligionDTO
	{
		/// <summary>
		/// REL_Id is the only key column. Its mapping passes false as the second argument, as the
		/// other int IDs do.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("REL_Id", false, false, null, null)]
		public int REL_Id { get; set; }
		
		/// <summary>
		/// REL_Description stays null until it is assigned.
		/// </summary>
		[DataMapping("REL_Description", true, false, null, null)]
		public string REL_Description { get; set; }
		

	}
}
