/*
 * Declares a reduced WKD_ contract: code, name, OVG code, and nullable start and finish.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IWorkingDaysFilteredDTO 
	{
		string WKD_Code {get; set; }
		DateTime? WKD_Finish {get; set; }
		string WKD_Name {get; set; }
		string WKD_OVG_Code {get; set; }
		DateTime? WKD_Start {get; set; }
	}
}
