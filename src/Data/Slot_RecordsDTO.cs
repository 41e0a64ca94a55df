using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISlot_RecordsDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Slot_Records
	/// </remarks>
	[TableMapping("Slot_Records", null, null)]
	[Entity(typeof(Business.Slot_Records))]
	public class Slot_RecordsDTO : BaseObject<Slot_RecordsDTO>, ISlot_RecordsDTO {

		/// <summary>
		/// SLR_Id alone is the unique key; the SHR columns below are plain columns, not part of the
		/// key.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SLR_Id", false, false)]
		public int SLR_Id { get; set; }
		[DataMapping("SLR_SPS_Id", true, false)]
		public int SLR_SPS_Id { get; set; }
		/// <summary>
		/// These three columns hold the same values as the composite key of Shift_Records: clock
		/// number, shift date and WKD code.
		/// </summary>
		[DataMapping("SLR_SHR_Clock_No", true, false)]
		public int SLR_SHR_Clock_No { get; set; }
		[DataMapping("SLR_SHR_Shift_Date", true, false)]
		public DateTime SLR_SHR_Shift_Date { get; set; }
		[DataMapping("SLR_SHR_WKD_Code", true, false)]
		public string SLR_SHR_WKD_Code { get; set; }
		[DataMapping("SLR_PRA_Id", true, false)]
		public int SLR_PRA_Id { get; set; }
		/// <summary>
		/// Only the shift sequence number is nullable; the other reference columns are non-nullable
		/// ints and default to zero.
		/// </summary>
		[DataMapping("SLR_Shift_SeqNo", true, false)]
		public int? SLR_Shift_SeqNo { get; set; }
		[DataMapping("SLR_STY_Code", true, false)]
		public string SLR_STY_Code { get; set; }
		[DataMapping("SLR_CCP_Id", true, false)]
		public int SLR_CCP_Id { get; set; }


		public Slot_RecordsDTO() : base() {
		}
	}
}
