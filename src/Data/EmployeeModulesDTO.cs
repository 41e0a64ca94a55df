/*
 * Records which modules an employee has, tagged with an Entity attribute naming EmployeeModules
 * and a TableMapping to Employee_Modules. It extends BaseObject<EmployeeModulesDTO> and implements
 * IEmployeeModulesDTO. One flag per module sits beside the clock number, plus the last update time
 * and the updating user.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(EmployeeModules))]
	[TableMapping("Employee_Modules")]
	public class EmployeeModulesDTO : BaseObject<EmployeeModulesDTO>, IEmployeeModulesDTO
	{
		/// <summary>
		/// The row id is the only property mapped with false as its second argument and the only
		/// one marked TableUniqueKey.
		/// </summary>
		[DataMapping("ID_Employee_Modules", false)]
		[TableUniqueKey()]
		public int ID_Employee_Modules { get; set; }

		[DataMapping("EMM_ClockNumber", true)]
		public int EMM_ClockNumber { get; set; }

		/// <summary>
		/// Each module flag is a nullable char, so null stays distinct from any stored character.
		/// </summary>
		[DataMapping("EMM_TimeAttendance", true)]
		public char? EMM_TimeAttendance { get; set; }

		[DataMapping("EMM_HumanResources", true)]
		public char? EMM_HumanResources { get; set; }

		[DataMapping("EMM_AccessControl", true)]
		public char? EMM_AccessControl { get; set; }

		[DataMapping("EMM_JobCosting", true)]
		public char? EMM_JobCosting { get; set; }

		[DataMapping("EMM_Scheduling", true)]
		public char? EMM_Scheduling { get; set; }

		[DataMapping("EMM_LastUpdated", true)]
		public DateTime? EMM_LastUpdated { get; set; }

		[DataMapping("EMM_UpdatedUser", true)]
		public string EMM_UpdatedUser { get; set; }
	}
}
