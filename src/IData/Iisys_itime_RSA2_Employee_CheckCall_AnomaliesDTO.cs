/*
 * Declares an event row. The Is_Completed, Is_Expected, Is_Raised and Was_Missed flags are strings
 * rather than bools. Event_Time and both integer codes are non-nullable, while the tolerance
 * bounds are DateTime?.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface Iisys_itime_RSA2_Employee_CheckCall_AnomaliesDTO 
	{
		int Event_Type_Code { get; set; }
		DateTime? DueTime_Tolerance_Finish { get; set; }
		DateTime? DueTime_Tolerance_Start { get; set; }
		string Event_Description { get; set; }
		int Event_EXC_Code { get; set; }
		string Event_Is_Completed { get; set; }
		string Event_Is_Expected { get; set; }
		string Event_Is_Raised { get; set; }
		DateTime Event_Time { get; set; }
		string Event_Was_Missed { get; set; }
		string Site_Code {get; set;}
	}
}
