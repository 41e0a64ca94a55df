/*
 * Declares an employee mapping row: clock number, action code, company ID, login and password
 * strings, a table-type char and a tag ID.
 */
namespace iTimeBusinessLayer.IData
{
	public interface IirmDataMap_EmployeesDTO 
	{
		int EMP_ClockNumber { get; set; }
		int irmAction { get; set; }
		int reslinkCompanyID { get; set; }
		string reslinkLogin { get; set; }
		string reslinkPassword { get; set; }
		char reslinkTableType { get; set; }
		string reslinkTagID { get; set; }
	}
}
