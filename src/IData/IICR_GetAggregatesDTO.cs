/*
 * Flattens one row of aggregate values: employee, shift and rota fields, followed by holiday,
 * absence and sick figures.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IICR_GetAggregatesDTO

    {

		int EMP_ClockNumber { get; set; }

		string SHR_WKD_Code { get; set; }

		DateTime SHR_Shift_Date { get; set; }

		DateTime SHR_Start_Time { get; set; }

		char SHR_Clocked_Late { get; set; }

		string EMP_ROT_Code { get; set; }

		string Rota_WKD_Code { get; set; }

		/// <summary>
		/// Typed DateTime rather than a numeric type, unlike the float day totals below.
		/// </summary>
		DateTime Rota_WKD_Contracted_Hours { get; set; }

		int WRD_No { get; set; }

		/// <summary>
		/// Each category follows one pattern: an int, a Sub int, a float Days value and a char
		/// Period. Holiday is the one category with no Sub counterpart.
		/// </summary>
		int Holiday { get; set; }

		float HolidayDays { get; set; }

		char HolidayPeriod { get; set; }

		int Absence { get; set; }

		int SubAbsence { get; set; }

		float AbsenceDays { get; set; }

		char AbsencePeriod { get; set; }

		int AbsencePaid { get; set; }

		int SubAbsencePaid { get; set; }

		float AbsencePaidDays { get; set; }

		char AbsencePaidPeriod { get; set; }

		int Sick { get; set; }

		int SubSick { get; set; }

		float SickDays { get; set; }

		char SickPeriod { get; set; }

		int SickPaid { get; set; }

		int SubSickPaid { get; set; }

		float SickPaidDays { get; set; }

		char SickPaidPeriod { get; set; }

    }

}
