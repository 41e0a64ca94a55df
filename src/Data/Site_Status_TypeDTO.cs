using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISite_Status_TypeDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Site_Status_Type
	/// </remarks>
	[TableMapping("Site_Status_Type", null, null)]
	[Entity(typeof(Business.Site_Status_Type))]
	public class Site_Status_TypeDTO : BaseKeyWrite <Site_Status_TypeDTO>, ISite_Status_TypeDTO {

		/// <summary>
		/// Site status types are keyed by a string code only, in the same shape as Site_Groups.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SST_Code", true, false)]
		public string SST_Code { get; set; }
		[DataMapping("SST_Description", true, false)]
		public string SST_Description { get; set; }


		public Site_Status_TypeDTO() : base() {
		}
	}
}
