/*
 * Declares a grid contract that exposes only the WPD_Description string.
 */
namespace iTimeBusinessLayer.IData
{
	public interface IWorkingPlanDaysGridDTO 
	{
		string WPD_Description {get; set; }
	}
}
