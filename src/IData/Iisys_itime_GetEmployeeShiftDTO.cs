/*
 * Declares one row holding four prefixed groups side by side. Daily, Employee, History and
 * Scheduled each carry contracted hours and a shift code. Employee, History and Scheduled add a
 * rota code, while Daily, History and Scheduled add a WKD number. Every member is nullable or a
 * string, so any group may be empty.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface Iisys_itime_GetEmployeeShiftDTO 
	{
		DateTime? Daily_Contracted_Hours {get; set;}
		string Daily_Shift_Code {get; set;}
		DateTime? Daily_Shift_Date {get; set;}
		DateTime? Daily_Start_Date {get; set;}
		DateTime? Daily_Start_Time {get; set;}
		int? Daily_Time {get; set;}
		int? Daily_WKD_No {get; set;}
		DateTime? Employee_Contracted_Hours {get; set;}
		string Employee_Rota_Code {get; set;}
		string Employee_Shift_Code {get; set;}
		DateTime? History_Contracted_Hours {get; set;}
		string History_Rota_Code {get; set;}
		string History_Shift_Code {get; set;}
		int? History_WKD_No {get; set;}
		DateTime? Scheduled_Contracted_Hours {get; set;}
		string Scheduled_Rota_Code {get; set;}
		string Scheduled_Shift_Code {get; set;}
		int? Scheduled_WKD_No {get; set;}	
	}
}
