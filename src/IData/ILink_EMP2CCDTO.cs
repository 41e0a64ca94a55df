/*
 * Joins an employee clock number to a CC code, with contract, holiday, rate, job, reason and date
 * values for that pairing.
 */
using System;




namespace iTimeBusinessLayer.IData

{
    public interface ILink_EMP2CCDTO

    {

		string CC_Code { get; set; }

		/// <summary>
		/// The hours, days, holiday and rate values are non-nullable decimals, while the three
		/// dates are DateTime? and may be null.
		/// </summary>
		decimal ELC_Average_Hours { get; set; }

		decimal ELC_Contract_Days { get; set; }

		decimal ELC_Contract_Hours { get; set; }

		string ELC_Custom1 { get; set; }

		string ELC_Custom2 { get; set; }

		string ELC_Custom3 { get; set; }

		string ELC_Custom4 { get; set; }

		string ELC_Custom5 { get; set; }

		decimal ELC_Hol_Entitled { get; set; }

		decimal ELC_Hol_Taken { get; set; }

		decimal ELC_Hourly_Rate { get; set; }

		string ELC_Job_Code { get; set; }

		DateTime? ELC_Leave_Date { get; set; }

		string ELC_Reason_Leave { get; set; }

		DateTime? ELC_Start_Date { get; set; }

		DateTime? ELC_TUPE_Date { get; set; }

		int EMP_ClockNumber { get; set; }

    }

}
