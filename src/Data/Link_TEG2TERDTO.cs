/*
 * Maps one row of the Link_TEG2TER table, a pair of a TEG code and a TER code, to the Link_TEG2TER
 * business entity; both string columns are marked as table unique keys.
 */
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_TEG2TER")]
    [Entity(typeof(iTimeBusinessLayer.Business.Link_TEG2TER))]
    public class Link_TEG2TERDTO: welrobex.Common.Data.BaseObject<Link_TEG2TERDTO>, iTimeBusinessLayer.IData.ILink_TEG2TERDTO
    {
		#region Properties
		[TableUniqueKey]
		[DataMapping("LT2T_TEG_Code", true)]
		public string LT2T_TEG_Code { get; set; }
		[TableUniqueKey]
		[DataMapping("LT2T_TER_Code", true)]
		public string LT2T_TER_Code { get; set; }
		#endregion
    }
}
