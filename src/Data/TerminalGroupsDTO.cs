/*
 * Maps one row of the "Terminal Groups" table to the TerminalGroups business entity: a unique
 * code, a name, and ten TEG_TER_Code columns suffixed 21 through 30. Unlike the other classes
 * shown, it derives from BaseKeyWrite instead of BaseObject.
 */
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Terminal Groups")]
    [Entity(typeof(iTimeBusinessLayer.Business.TerminalGroups))]
    public class TerminalGroupsDTO: iTimeBusinessLayer.Helper.BaseKeyWrite<TerminalGroupsDTO>, iTimeBusinessLayer.IData.ITerminalGroupsDTO
    {
		#region Properties
		[TableUniqueKey]
		[DataMapping("TEG_Code", true)]
		public string TEG_Code { get; set; }
		[DataMapping("TEG_Name", true)]
		public string TEG_Name { get; set; }
		/// <summary>
		/// Each of the ten suffixed columns, 21 through 30, is its own nullable string property
		/// with no collection over them, so code that reads or writes them must name each one.
		/// </summary>
		[DataMapping("TEG_TER_Code21", true)]
		public string TEG_TER_Code21 { get; set; }
		[DataMapping("TEG_TER_Code22", true)]
		public string TEG_TER_Code22 { get; set; }
		[DataMapping("TEG_TER_Code23", true)]
		public string TEG_TER_Code23 { get; set; }
		[DataMapping("TEG_TER_Code24", true)]
		public string TEG_TER_Code24 { get; set; }
		[DataMapping("TEG_TER_Code25", true)]
		public string TEG_TER_Code25 { get; set; }
		[DataMapping("TEG_TER_Code26", true)]
		public string TEG_TER_Code26 { get; set; }
		[DataMapping("TEG_TER_Code27", true)]
		public string TEG_TER_Code27 { get; set; }
		[DataMapping("TEG_TER_Code28", true)]
		public string TEG_TER_Code28 { get; set; }
		[DataMapping("TEG_TER_Code29", true)]
		public string TEG_TER_Code29 { get; set; }
		[DataMapping("TEG_TER_Code30", true)]
		public string TEG_TER_Code30 { get; set; }
		#endregion
    }
}
