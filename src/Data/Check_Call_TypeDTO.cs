/*
 * Maps one Check_Call_Type row, a string CCT_Code key and a description, and derives from
 * BaseKeyWrite rather than BaseObject. The empty constructor sets nothing, so both columns start
 * null.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Check_Call_Type", null, null)]
	[Entity(typeof(Check_Call_Type))]
	public class Check_Call_TypeDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<Check_Call_TypeDTO>, iTimeBusinessLayer.IData.ICheck_Call_TypeDTO
	{
		// Table Key
		[TableUniqueKey]
		[DataMapping("CCT_Code", true, false, null, null)]
		public string CCT_Code { get; set; }
		[DataMapping("CCT_Description", true, false, null, null)]
		public string CCT_Description { get; set; }

		public Check_Call_TypeDTO()
		{
		}	
	}
}
