using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISlot_Record_StatusDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Slot_Record_Status
	/// </remarks>
	[TableMapping("Slot_Record_Status", null, null)]
	[Entity(typeof(Business.Slot_Record_Status))]
	public class Slot_Record_StatusDTO : BaseObject<Slot_Record_StatusDTO>, ISlot_Record_StatusDTO {

		/// <summary>
		/// Each row is one entry in a slot's status history, linking a slot record to a status
		/// attribute.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SRS_Id", false, false)]
		public int SRS_Id { get; set; }
		[DataMapping("SRS_SLR_Id", true, false)]
		public int SRS_SLR_Id { get; set; }
		[DataMapping("SRS_SSA_Id", true, false)]
		public int SRS_SSA_Id { get; set; }
		/// <summary>
		/// The timestamp is non-nullable and stays at DateTime.MinValue unless it is set.
		/// </summary>
		[DataMapping("SRS_Timestamp", true, false)]
		public DateTime SRS_Timestamp { get; set; }
		[DataMapping("SRS_USR_Name", true, false)]
		public string SRS_USR_Name { get; set; }


		public Slot_Record_StatusDTO() : base() {
		}
	}
}
