/*
 * Declares a WPD_ contract holding just a code and a description.
 */
namespace iTimeBusinessLayer.IData
{
	public interface IWorkingPlanDayDTO 
	{
		string WPD_Code {get; set; }
		string WPD_Description {get; set; }
	}
}
