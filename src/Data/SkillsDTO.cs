using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
	/// <remarks>
	/// This class is intended for direct mapping to a datasource table
	/// It implements ISkillsDTO, which declares properties that mirror the table fields for this class
	/// This class has a dependency on Skills
	/// </remarks>
	[TableMapping("Skills", null, null)]
	[Entity(typeof(Business.Skills))]
	public class SkillsDTO : BaseObject<SkillsDTO>, ISkillsDTO {

		/// <summary>
		/// SKL_Code is an int key mapped with false as the first DataMapping flag.
		/// </summary>
		[TableUniqueKey]
		[DataMapping("SKL_Code", false, false)]
		public int SKL_Code { get; set; }
		[DataMapping("SKL_Name", true, false)]
		public string SKL_Name { get; set; }
		[DataMapping("SKL_RsaAvailability", true, false)]
		public int SKL_RsaAvailability { get; set; }


		/// <summary>
		/// The availability column is non-nullable and starts at zero.
		/// </summary>
		public SkillsDTO() : base() {
			SKL_RsaAvailability = 0;
		}
	}
}
