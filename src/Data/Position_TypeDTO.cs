using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Position_Type'
	/// </summary>
	[TableMapping("Position_Type", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Position_Type))]
	public class Position_TypeDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<Position_TypeDTO>, IPosition_TypeDTO
	{
		/// <summary>
		/// PTY_Code is the only key column, so it alone identifies a position type row.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("PTY_Code", true, false, null, null)]
		public string PTY_Code { get; set; }
		
		/// <summary>
		/// PTY_Description is null on a new record until it is set.
		/// </summary>
		[DataMapping("PTY_Description", true, false, null, null)]
		public string PTY_Description { get; set; }
		

	}
}
