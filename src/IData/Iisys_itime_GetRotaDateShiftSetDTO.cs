/*
 * Declares a row that pairs Day_ members, a non-nullable assignment char and an OT group code,
 * with Shift_ members: a short sequence number, nullable times and tolerances, a WKD code and its
 * own OT group code.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface Iisys_itime_GetRotaDateShiftSetDTO 
	{
		char Day_Assignment_Type {get; set;}
		string Day_OT_Group_Code {get; set;}
		DateTime? Shift_FinishTime {get; set;}
		string Shift_OT_Group_Code {get; set;}
		short  Shift_SeqNo {get; set;}
		DateTime? Shift_StartTime {get; set;}
		DateTime? Shift_Tolerance_After {get; set;}
		DateTime? Shift_Tolerance_Before {get; set;}
		string Shift_WKD_Code {get; set;}
	}
}
