/*
 * Maps part of the Users table: name, full name, three single-char columns and a clock number.
 * USR_Clock_No is int? while EmployeesCoreDTO.EMP_ClockNumber is int, so a user with no clock
 * number holds null, which compares unequal to every EMP_ClockNumber.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
	[TableMappingAttribute("Users")]
	[Entity(typeof(UsersCore))]
	public class UsersCoreDTO : welrobex.Common.Data.BaseObject<UsersCoreDTO>, IUsersCoreDTO
	{
		[DataMappingAttribute("USR_Name", true, false)]
		public string USR_Name { get; set; }

		[DataMappingAttribute("USR_Full_Name", true, false)]
		public string USR_Full_Name { get; set; }

		[DataMappingAttribute("USR_Administrator", true, false)]
		public char USR_Administrator { get; set; }

		[DataMappingAttribute("USR_SubAdmin", true, false)]
		public char USR_SubAdmin { get; set; }

		[DataMappingAttribute("USR_Employees", true, false)]
		public char USR_Employees { get; set; }

		[DataMappingAttribute("USR_Clock_No", true, false)]
		public int? USR_Clock_No { get; set; }
	}
}
