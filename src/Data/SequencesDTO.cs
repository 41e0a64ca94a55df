/*
 * Holds one row of the Sequences table as typed properties, each tied to its column by a
 * DataMapping attribute, and links to the Sequences business entity. The parameterless constructor
 * leaves every property at its type default. The parent-key constructor chains to it and then
 * fills in the job link and working defaults for a new row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISequencesDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Sequences
	/// </remarks>
	[TableMapping("Sequences", null, null)]
	[Entity(typeof(Business.Sequences))]
	public class SequencesDTO : BaseObject<SequencesDTO>, ISequencesDTO {

		/// <summary>
		/// SEQ_Id is the single unique key, and unlike the other mappings here its first
		/// DataMapping flag is false.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SEQ_Id", false, false)]
		public int SEQ_Id { get; set; }
		/// <summary>
		/// This is a nullable int that only the parent-key constructor assigns, so instances built
		/// with the parameterless constructor leave it null.
		/// </summary>
		[DataMapping("SEQ_JOB_Id", true, false)]
		public int? SEQ_JOB_Id { get; set; }
		[DataMapping("SEQ_Code", true, false)]
		public string SEQ_Code { get; set; }
		[DataMapping("SEQ_No", true, false)]
		public int? SEQ_No { get; set; }
		[DataMapping("SEQ_BudgetTime", true, false)]
		public float? SEQ_BudgetTime { get; set; }
		[DataMapping("SEQ_BudgetCost", true, false)]
		public decimal? SEQ_BudgetCost { get; set; }
		[DataMapping("SEQ_SEL_Id", true, false)]
		public int? SEQ_SEL_Id { get; set; }
		[DataMapping("SEQ_CC_Code", true, false)]
		public string SEQ_CC_Code { get; set; }
		[DataMapping("SEQ_Percentage", true, false)]
		public decimal? SEQ_Percentage { get; set; }
		[DataMapping("SEQ_Productive", true, false)]
		public char? SEQ_Productive { get; set; }
		[DataMapping("SEQ_Status", true, false)]
		public char? SEQ_Status { get; set; }
		[DataMapping("SEQ_Rate", true, false)]
		public decimal? SEQ_Rate { get; set; }
		[DataMapping("SEQ_Terminal_Code", true, false)]
		public string SEQ_Terminal_Code { get; set; }
		[DataMapping("SEQ_Custom1", true, false)]
		public string SEQ_Custom1 { get; set; }
		[DataMapping("SEQ_Custom2", true, false)]
		public string SEQ_Custom2 { get; set; }
		[DataMapping("SEQ_Custom3", true, false)]
		public string SEQ_Custom3 { get; set; }
		[DataMapping("SEQ_Custom4", true, false)]
		public string SEQ_Custom4 { get; set; }
		[DataMapping("SEQ_Custom5", true, false)]
		public string SEQ_Custom5 { get; set; }
		[DataMapping("SEQ_Custom6", true, false)]
		public string SEQ_Custom6 { get; set; }
		[DataMapping("SEQ_Custom7", true, false)]
		public string SEQ_Custom7 { get; set; }
		[DataMapping("SEQ_Custom8", true, false)]
		public string SEQ_Custom8 { get; set; }
		[DataMapping("SEQ_Custom9", true, false)]
		public string SEQ_Custom9 { get; set; }
		[DataMapping("SEQ_Custom10", true, false)]
		public string SEQ_Custom10 { get; set; }


		public SequencesDTO() : base() {

		}

		/// <summary>
		/// Runs the parameterless constructor first and then overwrites its defaults. SEQ_Id stays
		/// 0, and SEQ_Code, SEQ_No, SEQ_SEL_Id and SEQ_CC_Code stay null, so callers must set those
		/// themselves.
		/// </summary>
		public SequencesDTO(int parentKey) : this() {
			SEQ_JOB_Id = parentKey;
			SEQ_BudgetTime = 0f;
			SEQ_BudgetCost = (decimal)0;
			SEQ_Percentage = (decimal)0;
			SEQ_Productive = 'Y';
			SEQ_Status = 'O';
			SEQ_Rate = (decimal)0;
			// The terminal code starts as the string "0", not as an empty string like the custom
			// fields.
			SEQ_Terminal_Code = "0";
			// All ten custom fields start as empty strings rather than null, so a new row carries
			// non-null text in each of them.
			SEQ_Custom1 = "";
			SEQ_Custom2 = "";
			SEQ_Custom3 = "";
			SEQ_Custom4 = "";
			SEQ_Custom5 = "";
			SEQ_Custom6 = "";
			SEQ_Custom7 = "";
			SEQ_Custom8 = "";
			SEQ_Custom9 = "";
			SEQ_Custom10 = "";
		}
	}
}
