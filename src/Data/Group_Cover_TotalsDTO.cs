/*
 * Holds one cover total, tagged with an Entity attribute naming Group_Cover_Totals: a GPC id, a
 * GCW code, an employee count and a day field, each mapped by column name.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(Group_Cover_Totals))]
    public class Group_Cover_TotalsDTO : IGroup_Cover_TotalsDTO
    {
		[DataMapping("GPC_Id", true)]
		public int GPC_Id { get; set; }

		[DataMapping("GCW_Code", true)]
		public string GCW_Code { get; set; }

		[DataMapping("EMP_COUNT", true)]
		public int EMP_COUNT { get; set; }

		/// <summary>
		/// dayField is mapped from a lower-case column and is a plain int.
		/// </summary>
		[DataMapping("dayField", true)]
		public int dayField { get; set; }

	}
}
