/*
 * Maps one row of the "Vehicle Car Grade" table, whose mapped name contains spaces, as an integer
 * key VCG_Code and a VCG_Name string.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Vehicle Car Grade", null, null)]
	[Entity(typeof(Business.VehicleCarGrade))]
	public class VehicleCarGradeDTO : BaseObject<VehicleCarGradeDTO>, IVehicleCarGradeDTO
	{
		#region Constructors

		public VehicleCarGradeDTO() : base()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Unlike VCG_Name, this DataMapping passes only the column name and no second argument.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("VCG_Code")]
		public int VCG_Code { get; set; }
		[DataMapping("VCG_Name", true)]
		public string VCG_Name { get; set; }
		#endregion
	}
}
