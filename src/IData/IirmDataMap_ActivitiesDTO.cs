/*
 * Declares an activity mapping row. Compared with IirmDataMap_EmployeesDTO, it swaps the clock
 * number for ACT_Terminal_Code and adds reslinkInUse.
 */
namespace iTimeBusinessLayer.IData
{
	public interface IirmDataMap_ActivitiesDTO 
	{
		int ACT_Terminal_Code {get; set; }
		int irmAction {get; set; }
		int reslinkCompanyID {get; set; }
		int reslinkInUse {get; set; }
		string reslinkLogin {get; set; }
		string reslinkPassword {get; set; }
		char reslinkTableType {get; set; }
		string reslinkTagID {get; set; }
	}
}
