/*
 * Declares a WDS_ row carrying a WKD code, a WRD number, a ROT code and a short sequence number,
 * with nullable tolerances.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IWorking_Day_ShiftsDTO 
	{
		short WDS_SeqNo {get; set; }
		DateTime? WDS_Tolerance_After {get; set; }
		DateTime? WDS_Tolerance_Before {get; set; }
		string WDS_WKD_Code {get; set; }
		int WDS_WRD_No {get; set; }
		string WDS_WRD_ROT_Code {get; set; }
	}
}
