using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISlot_Record_ExtensionDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Slot_Record_Extension
	/// </remarks>
	[TableMapping("Slot_Record_Extension", null, null)]
	[Entity(typeof(Business.Slot_Record_Extension))]
	public class Slot_Record_ExtensionDTO : BaseObject<Slot_Record_ExtensionDTO>, ISlot_Record_ExtensionDTO {

		/// <summary>
		/// Each extension row has its own id and points to a slot record through SRE_SLR_Id.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SRE_Id", false, false)]
		public int SRE_Id { get; set; }
		[DataMapping("SRE_SLR_Id", true, false)]
		public int SRE_SLR_Id { get; set; }
		[DataMapping("SRE_STY_Code", true, false)]
		public string SRE_STY_Code { get; set; }
		[DataMapping("SRE_Extension_Type", true, false)]
		public string SRE_Extension_Type { get; set; }
		/// <summary>
		/// Extension minutes are a non-nullable int and default to zero when not set.
		/// </summary>
		[DataMapping("SRE_Extension_Mins", true, false)]
		public int SRE_Extension_Mins { get; set; }


		public Slot_Record_ExtensionDTO() : base() {
		}
	}
}
