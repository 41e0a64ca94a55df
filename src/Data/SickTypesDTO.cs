/*
 * Holds one row of the "Sick Types" table, keyed by the integer SKT_Code, and links to the
 * SickTypes business entity. Its columns and constructor defaults match SickPaidDTO field for
 * field, except that it has no minutes columns.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISickTypesDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on SickTypes
	/// </remarks>
	[TableMapping("Sick Types", null, null)]
	[Entity(typeof(Business.SickTypes))]
	public class SickTypesDTO : BaseObject<SickTypesDTO>, ISickTypesDTO {

		[TableUniqueKey]
		[DataMapping("SKT_Code", false, false)]
		public int SKT_Code { get; set; }
		[DataMapping("SKT_Name", true, false)]
		public string SKT_Name { get; set; }
		[DataMapping("SKT_Colour", true, false)]
		public string SKT_Colour { get; set; }
		/// <summary>
		/// This flag is nullable, so unlike the three non-nullable char flags below it, it can hold
		/// null even though the constructor sets it to 'N'.
		/// </summary>
		[DataMapping("SKT_include_In_Bradford", true, false)]
		public char? SKT_include_In_Bradford { get; set; }
		[DataMapping("SKT_Grid_Id", true, false)]
		public int? SKT_Grid_Id { get; set; }
		[DataMapping("SKT_AllowNegative", true, false)]
		public char SKT_AllowNegative { get; set; }
		[DataMapping("SKT_POAFWTR", true, false)]
		public char SKT_POAFWTR { get; set; }
		[DataMapping("SKT_AnnualizedHoursReduce", true, false)]
		public char SKT_AnnualizedHoursReduce { get; set; }
		[DataMapping("SKT_Custom1", true, false)]
		public string SKT_Custom1 { get; set; }
		[DataMapping("SKT_Custom2", true, false)]
		public string SKT_Custom2 { get; set; }
		[DataMapping("SKT_Custom3", true, false)]
		public string SKT_Custom3 { get; set; }
		[DataMapping("SKT_Custom4", true, false)]
		public string SKT_Custom4 { get; set; }
		[DataMapping("SKT_Custom5", true, false)]
		public string SKT_Custom5 { get; set; }
		[DataMapping("SKT_NoRSACoverRequired", true, false)]
		public int SKT_NoRSACoverRequired { get; set; }
		[DataMapping("SKT_Apportion", true, false)]
		public int SKT_Apportion { get; set; }
		/// <summary>
		/// The property is named SKT_TOIL but the mapped column is SKT_Toil. The attribute string
		/// names the column, so renaming the property alone does not change the mapping.
		/// </summary>
		[DataMapping("SKT_Toil", true, false)]
		public int SKT_TOIL { get; set; }
		[DataMapping("SKT_SelfService", true, false)]
		public int SKT_SelfService { get; set; }


		/// <summary>
		/// Sets every char flag to 'N', sets the four int columns to 0 and assigns a colour string.
		/// SKT_Name, SKT_Grid_Id and the custom fields stay null.
		/// </summary>
		public SickTypesDTO() : base() {
			SKT_Colour = "16777215";
			SKT_include_In_Bradford = 'N';
			SKT_AllowNegative = 'N';
			SKT_POAFWTR = 'N';
			SKT_AnnualizedHoursReduce = 'N';
			SKT_Apportion = 0;
			SKT_NoRSACoverRequired = 0;
			SKT_SelfService = 0;
			SKT_TOIL = 0;
		}
	}
}
