using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Patrol_Button_Action'
	/// </summary>
	[TableMapping("Patrol_Button_Action", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Patrol_Button_Action))]
	public class Patrol_Button_ActionDTO : BaseObject<Patrol_Button_ActionDTO>, IPatrol_Button_ActionDTO
	{
		/// <summary>
		/// The key mapping here passes false as the second argument, unlike the non-key columns.
		/// All the int-keyed tables in these files use this pattern.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("PBA_ID", false, false, null, null)]
		public int PBA_ID { get; set; }
		
		/// <summary>
		/// PBA_Desc is a plain string with no default, so a new record holds null here.
		/// </summary>
		[DataMapping("PBA_Desc", true, false, null, null)]
		public string PBA_Desc { get; set; }
		

	}
}
