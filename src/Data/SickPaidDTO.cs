/*
 * Holds one row of the "Sick Paid" table, keyed by the integer SKP_Code, and links to the SickPaid
 * business entity. The constructor seeds the colour, the char flags and four int columns, so a new
 * instance has values for them rather than nulls or blanks. SickTypesDTO repeats much the same
 * column layout with an SKT prefix.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISickPaidDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on SickPaid
	/// </remarks>
	[TableMapping("Sick Paid", null, null)]
	[Entity(typeof(Business.SickPaid))]
	public class SickPaidDTO : BaseObject<SickPaidDTO>, ISickPaidDTO {

		/// <summary>
		/// SKP_Code is an integer key, and its first DataMapping flag is false, unlike the other
		/// columns here.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SKP_Code", false, false)]
		public int SKP_Code { get; set; }
		[DataMapping("SKP_Name", true, false)]
		public string SKP_Name { get; set; }
		[DataMapping("SKP_Colour", true, false)]
		public string SKP_Colour { get; set; }
		[DataMapping("SKP_Mins", true, false)]
		public int? SKP_Mins { get; set; }
		[DataMapping("SKP_Shift_Mins", true, false)]
		public char? SKP_Shift_Mins { get; set; }
		[DataMapping("SKP_include_In_Bradford", true, false)]
		public char? SKP_include_In_Bradford { get; set; }
		[DataMapping("SKP_Grid_Id", true, false)]
		public int? SKP_Grid_Id { get; set; }
		/// <summary>
		/// The three char flags from here down are non-nullable, unlike SKP_Shift_Mins and
		/// SKP_include_In_Bradford, and the constructor gives each of them 'N'.
		/// </summary>
		[DataMapping("SKP_AllowNegative", true, false)]
		public char SKP_AllowNegative { get; set; }
		[DataMapping("SKP_POAFWTR", true, false)]
		public char SKP_POAFWTR { get; set; }
		[DataMapping("SKP_AnnualizedHoursReduce", true, false)]
		public char SKP_AnnualizedHoursReduce { get; set; }
		[DataMapping("SKP_Custom1", true, false)]
		public string SKP_Custom1 { get; set; }
		[DataMapping("SKP_Custom2", true, false)]
		public string SKP_Custom2 { get; set; }
		[DataMapping("SKP_Custom3", true, false)]
		public string SKP_Custom3 { get; set; }
		[DataMapping("SKP_Custom4", true, false)]
		public string SKP_Custom4 { get; set; }
		[DataMapping("SKP_Custom5", true, false)]
		public string SKP_Custom5 { get; set; }
		[DataMapping("SKP_NoRSACoverRequired", true, false)]
		public int SKP_NoRSACoverRequired { get; set; }
		[DataMapping("SKP_Apportion", true, false)]
		public int SKP_Apportion { get; set; }
		[DataMapping("SKP_TOIL", true, false)]
		public int SKP_TOIL { get; set; }
		[DataMapping("SKP_SelfService", true, false)]
		public int SKP_SelfService { get; set; }


		public SickPaidDTO() : base() {
			// The colour is held as text, and new rows get this fixed numeric string, the same one
			// that SickTypesDTO uses.
			SKP_Colour = "16777215";
			SKP_include_In_Bradford = 'N';
			SKP_AllowNegative = 'N';
			SKP_POAFWTR = 'N';
			SKP_AnnualizedHoursReduce = 'N';
			SKP_Apportion = 0;
			SKP_NoRSACoverRequired = 0;
			SKP_SelfService = 0;
			SKP_TOIL = 0;
		}
	}
}
