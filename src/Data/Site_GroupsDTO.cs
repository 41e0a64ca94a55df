using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISite_GroupsDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Site_Groups
	/// </remarks>
	[TableMapping("Site_Groups", null, null)]
	[Entity(typeof(Business.Site_Groups))]
	public class Site_GroupsDTO : BaseKeyWrite <Site_GroupsDTO>, ISite_GroupsDTO {

		/// <summary>
		/// Site groups are keyed by a string code only.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SGR_Code", true, false)]
		public string SGR_Code { get; set; }
		[DataMapping("SGR_Description", true, false)]
		public string SGR_Description { get; set; }


		public Site_GroupsDTO() : base() {
		}
	}
}
