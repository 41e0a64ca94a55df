using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements IShift_TypesDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Shift_Types
	/// </remarks>
	[TableMapping("Shift_Types", null, null)]
	[Entity(typeof(Business.Shift_Types))]
	public class Shift_TypesDTO : BaseKeyWrite <Shift_TypesDTO>, IShift_TypesDTO {

		/// <summary>
		/// The shift type code is the only key column and is a string.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("STY_Code", true, false)]
		public string STY_Code { get; set; }
		[DataMapping("STY_Description", true, false)]
		public string STY_Description { get; set; }


		public Shift_TypesDTO() : base() {
		}
	}
}
