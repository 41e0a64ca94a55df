/*
 * Holds one row of the Patrol_Route table: an int key, a description and a nullable flag.
 */
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data;

using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
	/// <summary>
	/// Creates an object to store a single row of the table 'Patrol_Route'
	/// </summary>
	[TableMapping("Patrol_Route", null, null)]
	[Entity(typeof (iTimeBusinessLayer.Business.Patrol_Route))]
	public class Patrol_RouteDTO : BaseObject<Patrol_RouteDTO>, IPatrol_RouteDTO
	{
		[TableUniqueKey()]
		[DataMapping("PAR_ID", false, false, null, null)]
		public int PAR_ID { get; set; }
		
		[DataMapping("PAR_Desc", true, false, null, null)]
		public string PAR_Desc { get; set; }
		
		/// <summary>
		/// As a bool?, this column has three states: true, false and null (not set).
		/// </summary>
		[DataMapping("PAR_AllowRand", true, false, null, null)]
		public bool? PAR_AllowRand { get; set; }
		

	}
}
