/*
 * Declares the WRD_ row contract, with no behaviour. Ten numbered slots each have Start, Finish
 * and Shift members that share the same number. Alongside them sit an unnumbered WRD_Shift, a
 * non-nullable WRD_No, and ROT and OGD code strings. Members sort as strings, so slot 10 sits
 * right after slot 1.
 */
using System;

namespace iTimeBusinessLayer.IData
{
	public interface IWorkingRotaDaysDTO 
	{
		DateTime? WRD_Finish1 {get; set; }
		DateTime? WRD_Finish10 {get; set; }
		DateTime? WRD_Finish2 {get; set; }
		DateTime? WRD_Finish3 {get; set; }
		DateTime? WRD_Finish4 {get; set; }
		DateTime? WRD_Finish5 {get; set; }
		DateTime? WRD_Finish6 {get; set; }
		DateTime? WRD_Finish7 {get; set; }
		DateTime? WRD_Finish8 {get; set; }
		DateTime? WRD_Finish9 {get; set; }
		char? WRD_Nearest {get; set; }
		DateTime? WRD_NextDayBeginsAt {get; set; }
		int WRD_No {get; set; }
		string WRD_OGD_Code {get; set; }
		string WRD_ROT_Code {get; set; }
		string WRD_Shift {get; set; }
		string WRD_Shift1 {get; set; }
		string WRD_Shift10 {get; set; }
		string WRD_Shift2 {get; set; }
		string WRD_Shift3 {get; set; }
		string WRD_Shift4 {get; set; }
		string WRD_Shift5 {get; set; }
		string WRD_Shift6 {get; set; }
		string WRD_Shift7 {get; set; }
		string WRD_Shift8 {get; set; }
		string WRD_Shift9 {get; set; }
		/// <summary>
		/// Non-nullable, unlike WRD_Nearest, so an implementer always holds a character here, which
		/// defaults to '\0'.
		/// </summary>
		char WRD_Shift_Assignment_Type {get; set; }
		DateTime? WRD_Start1 {get; set; }
		DateTime? WRD_Start10 {get; set; }
		DateTime? WRD_Start2 {get; set; }
		DateTime? WRD_Start3 {get; set; }
		DateTime? WRD_Start4 {get; set; }
		DateTime? WRD_Start5 {get; set; }
		DateTime? WRD_Start6 {get; set; }
		DateTime? WRD_Start7 {get; set; }
		DateTime? WRD_Start8 {get; set; }
		DateTime? WRD_Start9 {get; set; }
	}
}
