/*
 * Holds an employee clock number and a lock date, tagged with an Entity attribute naming
 * welrobex_Locker_GetLockEmp, with no interface and no logic.
 */
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(welrobex_Locker_GetLockEmp))]
	public class EmpLokerDTO
	{
		[DataMapping("EMP_ClockNumber", true)]
		public int EMP_ClockNumber { get; set; }

		[DataMapping("LOK_DATE", true)]
		public DateTime LOK_DATE { get; set; }
	}
}
