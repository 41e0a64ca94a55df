/*
 * Declares a WOP_ contract: code, name, nullable date and nullable day count.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IWorkingPlanDTO 
	{
		string WOP_Code {get; set; }
		DateTime? WOP_Date {get; set; }
		int? WOP_Days {get; set; }
		string WOP_Name {get; set; }
	}
}
