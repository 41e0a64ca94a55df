/*
 * Declares the full WKD_ property contract: get/set members only, with no behaviour, so every
 * implementing class must expose each one. Times are DateTime?, so any of them may be absent; most
 * flags are char?, and codes and text are strings. Repeated settings appear as numbered slots in
 * sets of five, seven or ten rather than as collections, so code that reads or copies them must
 * name each slot in turn.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	/// <summary>
	/// Members are declared in ordinal string order, so numbered slots run 1, 10, 2 … 9; slot 10
	/// sits right after slot 1, not last.
	/// </summary>
	public interface IWorkingDaysDTO 
	{
		string WKD_ACT_Code {get; set; }
		DateTime? WKD_Anomaly_Time {get; set; }
		int? WKD_AutoClockDays {get; set; }
		DateTime? WKD_AutoClockFinish {get; set; }
		/// <summary>
		/// This is the only non-nullable char in the contract, unlike the char? flags below; an
		/// implementing auto-property left unset holds '\0' rather than null.
		/// </summary>
		char WKD_AutoClockFinishFromActivity {get; set; }
		DateTime? WKD_AutoClockStart {get; set; }
		/// <summary>
		/// Auto_F1..F10, Auto_S1..S10 and Auto_T1..T10 form ten slots that share their numbers; F
		/// and S are DateTime?, and T is a string.
		/// </summary>
		DateTime? WKD_Auto_F1 {get; set; }
		DateTime? WKD_Auto_F10 {get; set; }
		DateTime? WKD_Auto_F2 {get; set; }
		DateTime? WKD_Auto_F3 {get; set; }
		DateTime? WKD_Auto_F4 {get; set; }
		DateTime? WKD_Auto_F5 {get; set; }
		DateTime? WKD_Auto_F6 {get; set; }
		DateTime? WKD_Auto_F7 {get; set; }
		DateTime? WKD_Auto_F8 {get; set; }
		DateTime? WKD_Auto_F9 {get; set; }
		DateTime? WKD_Auto_S1 {get; set; }
		DateTime? WKD_Auto_S10 {get; set; }
		DateTime? WKD_Auto_S2 {get; set; }
		DateTime? WKD_Auto_S3 {get; set; }
		DateTime? WKD_Auto_S4 {get; set; }
		DateTime? WKD_Auto_S5 {get; set; }
		DateTime? WKD_Auto_S6 {get; set; }
		DateTime? WKD_Auto_S7 {get; set; }
		DateTime? WKD_Auto_S8 {get; set; }
		DateTime? WKD_Auto_S9 {get; set; }
		string WKD_Auto_T1 {get; set; }
		string WKD_Auto_T10 {get; set; }
		string WKD_Auto_T2 {get; set; }
		string WKD_Auto_T3 {get; set; }
		string WKD_Auto_T4 {get; set; }
		string WKD_Auto_T5 {get; set; }
		string WKD_Auto_T6 {get; set; }
		string WKD_Auto_T7 {get; set; }
		string WKD_Auto_T8 {get; set; }
		string WKD_Auto_T9 {get; set; }
		/// <summary>
		/// Calc, Point, Test and Unit each have seven DateTime? slots numbered 0 to 6, unlike the
		/// groups elsewhere that start at 1.
		/// </summary>
		DateTime? WKD_Calc0 {get; set; }
		DateTime? WKD_Calc1 {get; set; }
		DateTime? WKD_Calc2 {get; set; }
		DateTime? WKD_Calc3 {get; set; }
		DateTime? WKD_Calc4 {get; set; }
		DateTime? WKD_Calc5 {get; set; }
		DateTime? WKD_Calc6 {get; set; }
		string WKD_CC_Code {get; set; }
		string WKD_Code {get; set; }
		/// <summary>
		/// Contracted time appears as a char? flag, a DateTime? hours value and int? minutes;
		/// nothing in this contract keeps the three in step.
		/// </summary>
		char? WKD_Contracted {get; set; }
		DateTime? WKD_Contracted_Hours {get; set; }
		int? WKD_Contracted_Mins {get; set; }
		DateTime? WKD_Core1_Finish {get; set; }
		DateTime? WKD_Core1_Start {get; set; }
		DateTime? WKD_Core2_Finish {get; set; }
		DateTime? WKD_Core2_Start {get; set; }
		string WKD_Created_By {get; set; }
		/// <summary>
		/// Ten free string slots, Custom1 to Custom10.
		/// </summary>
		string WKD_Custom1 {get; set; }
		string WKD_Custom10 {get; set; }
		string WKD_Custom2 {get; set; }
		string WKD_Custom3 {get; set; }
		string WKD_Custom4 {get; set; }
		string WKD_Custom5 {get; set; }
		string WKD_Custom6 {get; set; }
		string WKD_Custom7 {get; set; }
		string WKD_Custom8 {get; set; }
		string WKD_Custom9 {get; set; }
		DateTime? WKD_Due_On_Shift {get; set; }
		string WKD_Fill_Gaps {get; set; }
		DateTime? WKD_Finish {get; set; }
		DateTime? WKD_FinishClockTime {get; set; }
		/// <summary>
		/// HOL values come as separate AM, PM and total DateTime? members plus a char? contracted
		/// flag; the total is not derived here.
		/// </summary>
		DateTime? WKD_HOL_AM {get; set; }
		char? WKD_HOL_Contracted {get; set; }
		DateTime? WKD_HOL_PM {get; set; }
		DateTime? WKD_HOL_Total {get; set; }
		char? WKD_Late {get; set; }
		DateTime? WKD_Max_Hours {get; set; }
		string WKD_Name {get; set; }
		/// <summary>
		/// OTFixed1_A1..A5 and OTFixed_A1..A5 are two distinct sets of five char? flags. They share
		/// the numbers 1 to 5 with the OTFixed_C string slots and the OTFixed_H DateTime? slots.
		/// </summary>
		char? WKD_OTFixed1_A1 {get; set; }
		char? WKD_OTFixed1_A2 {get; set; }
		char? WKD_OTFixed1_A3 {get; set; }
		char? WKD_OTFixed1_A4 {get; set; }
		char? WKD_OTFixed1_A5 {get; set; }
		char? WKD_OTFixed_A1 {get; set; }
		char? WKD_OTFixed_A2 {get; set; }
		char? WKD_OTFixed_A3 {get; set; }
		char? WKD_OTFixed_A4 {get; set; }
		char? WKD_OTFixed_A5 {get; set; }
		string WKD_OTFixed_C1 {get; set; }
		string WKD_OTFixed_C2 {get; set; }
		string WKD_OTFixed_C3 {get; set; }
		string WKD_OTFixed_C4 {get; set; }
		string WKD_OTFixed_C5 {get; set; }
		DateTime? WKD_OTFixed_H1 {get; set; }
		DateTime? WKD_OTFixed_H2 {get; set; }
		DateTime? WKD_OTFixed_H3 {get; set; }
		DateTime? WKD_OTFixed_H4 {get; set; }
		DateTime? WKD_OTFixed_H5 {get; set; }
		char? WKD_OTTimedTarget {get; set; }
		/// <summary>
		/// OTZoned follows the OTFixed layout, except that each numbered slot has S and F DateTime?
		/// members instead of a single H value.
		/// </summary>
		char? WKD_OTZoned1_A1 {get; set; }
		char? WKD_OTZoned1_A2 {get; set; }
		char? WKD_OTZoned1_A3 {get; set; }
		char? WKD_OTZoned1_A4 {get; set; }
		char? WKD_OTZoned1_A5 {get; set; }
		char? WKD_OTZoned_A1 {get; set; }
		char? WKD_OTZoned_A2 {get; set; }
		char? WKD_OTZoned_A3 {get; set; }
		char? WKD_OTZoned_A4 {get; set; }
		char? WKD_OTZoned_A5 {get; set; }
		string WKD_OTZoned_C1 {get; set; }
		string WKD_OTZoned_C2 {get; set; }
		string WKD_OTZoned_C3 {get; set; }
		string WKD_OTZoned_C4 {get; set; }
		string WKD_OTZoned_C5 {get; set; }
		DateTime? WKD_OTZoned_F1 {get; set; }
		DateTime? WKD_OTZoned_F2 {get; set; }
		DateTime? WKD_OTZoned_F3 {get; set; }
		DateTime? WKD_OTZoned_F4 {get; set; }
		DateTime? WKD_OTZoned_F5 {get; set; }
		DateTime? WKD_OTZoned_S1 {get; set; }
		DateTime? WKD_OTZoned_S2 {get; set; }
		DateTime? WKD_OTZoned_S3 {get; set; }
		DateTime? WKD_OTZoned_S4 {get; set; }
		DateTime? WKD_OTZoned_S5 {get; set; }
		string WKD_OVG_Code {get; set; }
		DateTime? WKD_Point0 {get; set; }
		DateTime? WKD_Point1 {get; set; }
		DateTime? WKD_Point2 {get; set; }
		DateTime? WKD_Point3 {get; set; }
		DateTime? WKD_Point4 {get; set; }
		DateTime? WKD_Point5 {get; set; }
		DateTime? WKD_Point6 {get; set; }
		DateTime? WKD_Start {get; set; }
		DateTime? WKD_StartClockTime {get; set; }
		string WKD_STY_Code {get; set; }
		DateTime? WKD_Target_Hours {get; set; }
		DateTime? WKD_Test0 {get; set; }
		DateTime? WKD_Test1 {get; set; }
		DateTime? WKD_Test2 {get; set; }
		DateTime? WKD_Test3 {get; set; }
		DateTime? WKD_Test4 {get; set; }
		DateTime? WKD_Test5 {get; set; }
		DateTime? WKD_Test6 {get; set; }
		DateTime? WKD_Unit0 {get; set; }
		DateTime? WKD_Unit1 {get; set; }
		DateTime? WKD_Unit2 {get; set; }
		DateTime? WKD_Unit3 {get; set; }
		DateTime? WKD_Unit4 {get; set; }
		DateTime? WKD_Unit5 {get; set; }
		DateTime? WKD_Unit6 {get; set; }
		/// <summary>
		/// Zone_F, Zone_S and Zone_T repeat the ten-slot F/S/T layout of the Auto group.
		/// </summary>
		DateTime? WKD_Zone_F1 {get; set; }
		DateTime? WKD_Zone_F10 {get; set; }
		DateTime? WKD_Zone_F2 {get; set; }
		DateTime? WKD_Zone_F3 {get; set; }
		DateTime? WKD_Zone_F4 {get; set; }
		DateTime? WKD_Zone_F5 {get; set; }
		DateTime? WKD_Zone_F6 {get; set; }
		DateTime? WKD_Zone_F7 {get; set; }
		DateTime? WKD_Zone_F8 {get; set; }
		DateTime? WKD_Zone_F9 {get; set; }
		DateTime? WKD_Zone_S1 {get; set; }
		DateTime? WKD_Zone_S10 {get; set; }
		DateTime? WKD_Zone_S2 {get; set; }
		DateTime? WKD_Zone_S3 {get; set; }
		DateTime? WKD_Zone_S4 {get; set; }
		DateTime? WKD_Zone_S5 {get; set; }
		DateTime? WKD_Zone_S6 {get; set; }
		DateTime? WKD_Zone_S7 {get; set; }
		DateTime? WKD_Zone_S8 {get; set; }
		DateTime? WKD_Zone_S9 {get; set; }
		string WKD_Zone_T1 {get; set; }
		string WKD_Zone_T10 {get; set; }
		string WKD_Zone_T2 {get; set; }
		string WKD_Zone_T3 {get; set; }
		string WKD_Zone_T4 {get; set; }
		string WKD_Zone_T5 {get; set; }
		string WKD_Zone_T6 {get; set; }
		string WKD_Zone_T7 {get; set; }
		string WKD_Zone_T8 {get; set; }
		string WKD_Zone_T9 {get; set; }
	}
}
