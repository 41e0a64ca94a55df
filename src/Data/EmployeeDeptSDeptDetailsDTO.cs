/*
 * Combines an employee's clock number, company, department and sub-department codes with a display
 * string and the department and sub-department names, tagged with an Entity attribute naming
 * EmployeeDeptSDeptDetails and a TableMapping to the same name.
 */
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(EmployeeDeptSDeptDetails))]
	[TableMapping("EmployeeDeptSDeptDetails")]
	public class EmployeeDeptSDeptDetailsDTO
	{
		[DataMapping("EMP_CLOCKNUMBER", true)]
		public int EMP_CLOCKNUMBER { get; set; }

		[DataMapping("EMP_CMP_Code", true)]
		public string EMP_CMP_Code { get; set; }

		[DataMapping("EMP_DEP_Code", true)]
		public string EMP_DEP_Code { get; set; }

		[DataMapping("EMP_SUB_DEP_Code", true)]
		public string EMP_SUB_DEP_Code { get; set; }

		/// <summary>
		/// Employee is a single string column, mapped alongside the separate code and name columns.
		/// </summary>
		[DataMapping("Employee", true)]
		public string Employee { get; set; }
		[DataMapping("Department_Name", true)]
		public string Department_Name { get; set; }

		[DataMapping("Sub_Department_Name", true)]
		public string Sub_Department_Name { get; set; }
	}
}
