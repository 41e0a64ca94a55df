/*
 * Describes one OTD row: clock number, int code, shift, start and finish dates and times, minutes,
 * rate, category and codes, plus nullable authorisation and query flags.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface IOvertimeDailyDTO

    {

		string OTD_ACT_Code { get; set; }

		char? OTD_Authorised { get; set; }

		char? OTD_Authorised1 { get; set; }

		string OTD_CC_Code { get; set; }

		int OTD_Clock_No { get; set; }

		int OTD_Code { get; set; }

		int? OTD_Factor { get; set; }

		DateTime? OTD_Finish_Date { get; set; }

		DateTime? OTD_Finish_Time { get; set; }

		decimal? OTD_Hourly_Rate { get; set; }

		/// <summary>
		/// OTD_Id is a string while OTD_Code is an int, so the two cannot be swapped for one
		/// another without conversion.
		/// </summary>
		string OTD_Id { get; set; }

		/// <summary>
		/// The invalid and valid minute counts are separate int? values beside OTD_Mins, and any of
		/// the three may be null.
		/// </summary>
		int? OTD_Invalid_Mins { get; set; }

		char? OTD_Is_ShiftZoned { get; set; }

		int? OTD_Mins { get; set; }

		string OTD_OVC_Code { get; set; }

		char? OTD_Query { get; set; }

		DateTime? OTD_Shift_Date { get; set; }

		DateTime? OTD_Start_Date { get; set; }

		DateTime? OTD_Start_Time { get; set; }

		string OTD_Type { get; set; }

		int? OTD_Valid_MIns { get; set; }

		string OTD_WKD_Code { get; set; }

    }

}
