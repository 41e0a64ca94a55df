/*
 * Declares a WOD_ row with a non-nullable number plus WOP and WPD code strings.
 */
namespace iTimeBusinessLayer.IData
{
	public interface IWorkingPlanDaysDTO 
	{
		int WOD_No {get; set; }
		string WOD_WOP_Code {get; set; }
		string WOD_WPD_Code {get; set; }
	}
}
