using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Sequence List'
	/// </summary>
	[TableMapping("Sequence List", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.SequenceList))]
	public class SequenceListDTO : BaseObject<SequenceListDTO>, ISequenceListDTO
	{
		/// <summary>
		/// SEL_Id is the only key column, mapped with false as the second argument, as the other
		/// int IDs are.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("SEL_Id", false, false, null, null)]
		public int SEL_Id { get; set; }
		
		/// <summary>
		/// The table name "Sequence List" contains a space, and the mapping must match it exactly.
		/// </summary>
		[DataMapping("SEL_Description", true, false, null, null)]
		public string SEL_Description { get; set; }
		

	}
}
