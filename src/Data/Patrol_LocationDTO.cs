using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Patrol_Location'
	/// </summary>
	[TableMapping("Patrol_Location", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Patrol_Location))]
	public class Patrol_LocationDTO : BaseObject<Patrol_LocationDTO>, IPatrol_LocationDTO
	{
		/// <summary>
		/// PAL_ID is the only key column. Its mapping passes false as the second argument, as the
		/// other int IDs do.
		/// </summary>
		[TableUniqueKey()]
		[DataMapping("PAL_ID", false, false, null, null)]
		public int PAL_ID { get; set; }
		
		/// <summary>
		/// PAL_Desc is null on a new record until it is assigned.
		/// </summary>
		[DataMapping("PAL_Desc", true, false, null, null)]
		public string PAL_Desc { get; set; }
		

	}
}
