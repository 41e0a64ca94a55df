/*
 * Declares a WPR_ row: a non-nullable Id, a nullable clock number and shift date, and a WPD code.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IWorkingPlanRecordsDTO 
	{
		int? WPR_Clock_No {get; set; }
		int WPR_Id {get; set; }
		DateTime? WPR_Shift_Date {get; set; }
		string WPR_WPD_Code {get; set; }
	}
}
