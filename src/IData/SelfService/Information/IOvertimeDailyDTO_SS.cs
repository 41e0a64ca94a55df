/*
 * Settable record for one daily overtime entry of a clock number: start, finish and shift dates
 * and times, valid and invalid minute counts, a factor and hourly rate, and the name strings
 * CC_Name, OVC_Name and ACT_Name alongside the matching code members.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Information
{
    public interface IOvertimeDailyDTO_SS
    {
        string OTD_ACT_Code { get; set; }
        /// <summary>
        /// Authorisation and query markers are nullable chars, so null stays distinct from every
        /// flag character.
        /// </summary>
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
        /// OTD_Id is a string, not an int like OTD_Code.
        /// </summary>
        string OTD_Id { get; set; }
        int? OTD_Invalid_Mins { get; set; }
        char? OTD_Is_ShiftZoned { get; set; }
        int? OTD_Mins { get; set; }
        string OTD_OVC_Code { get; set; }
        char? OTD_Query { get; set; }
        DateTime? OTD_Shift_Date { get; set; }
        DateTime? OTD_Start_Date { get; set; }
        DateTime? OTD_Start_Time { get; set; }
        string OTD_Type { get; set; }
        /// <summary>
        /// OTD_Valid_MIns keeps its mixed casing; any mapping by name must match this exact
        /// spelling.
        /// </summary>
        int? OTD_Valid_MIns { get; set; }
        string OTD_WKD_Code { get; set; }
        string CC_Name { get; set; }
        string OVC_Name { get; set; }
        string ACT_Name { get; set; }
    }
}
