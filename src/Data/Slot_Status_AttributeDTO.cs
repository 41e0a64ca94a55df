using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISlot_Status_AttributeDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Slot_Status_Attribute
	/// </remarks>
	[TableMapping("Slot_Status_Attribute", null, null)]
	[Entity(typeof(Business.Slot_Status_Attribute))]
	public class Slot_Status_AttributeDTO : BaseObject<Slot_Status_AttributeDTO>, ISlot_Status_AttributeDTO {

		/// <summary>
		/// SSA_Id is the key that Slot_Record_Status rows refer to through SRS_SSA_Id.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SSA_Id", false, false)]
		public int SSA_Id { get; set; }
		[DataMapping("SSA_Description", true, false)]
		public string SSA_Description { get; set; }


		public Slot_Status_AttributeDTO() : base() {
		}
	}
}
