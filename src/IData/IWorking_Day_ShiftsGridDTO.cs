/*
 * Declares the same five WKD_ members as IWorkingDaysFilteredDTO, with start and finish nullable.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IWorking_Day_ShiftsGridDTO 
	{
		string WKD_Code {get; set; }
		DateTime? WKD_Finish {get; set; }
		string WKD_Name {get; set; }
		string WKD_OVG_Code {get; set; }
		DateTime? WKD_Start {get; set; }
	}
}
