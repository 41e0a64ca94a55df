using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Patrol_Button_Type'
	/// </summary>
	[TableMapping("Patrol_Button_Type", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Patrol_Button_Type))]
	public class Patrol_Button_TypeDTO : BaseObject<Patrol_Button_TypeDTO>, IPatrol_Button_TypeDTO
	{
		/// <summary>
		/// PBT_ID is the key, mapped with false as the second argument, the same as the other int
		/// ID keys in these files.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("PBT_ID", false, false, null, null)]
		public int PBT_ID { get; set; }
		
		/// <summary>
		/// PBT_Desc has no default set, so it stays null until it is assigned.
		/// </summary>
		[DataMapping("PBT_Desc", true, false, null, null)]
		public string PBT_Desc { get; set; }
		

	}
}
