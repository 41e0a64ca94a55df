/*
 * Read-write contract for one recorded absence of a clock number: nullable start, finish and shift
 * dates and times, durations as nullable ints, days as a nullable float, and two authorisation
 * strings.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Absentee Records DTO
    /// </summary>
    public interface IAbsenteeRecordsDTO
    {
        Nullable<decimal> ABR_Bonus { get; set; }
        string ABR_CC_Code { get; set; }
        Nullable<int> ABR_Clock_No { get; set; }
        Nullable<int> ABR_Code { get; set; }
        Nullable<int> ABR_Code2 { get; set; }
        Nullable<float> ABR_Days { get; set; }
        /// <summary>
        /// Finish date and finish time are two separate DateTime values, as are start date and
        /// start time, so each half of a pair may be set or left null on its own.
        /// </summary>
        Nullable<System.DateTime> ABR_Finish_Date { get; set; }
        Nullable<System.DateTime> ABR_Finish_Time { get; set; }
        Nullable<char> ABR_Flag { get; set; }
        int ABR_Id { get; set; }
        string ABR_Is_Authorised1 { get; set; }
        string ABR_Is_Authorised2 { get; set; }
        string ABR_Notes { get; set; }
        Nullable<char> ABR_Period { get; set; }
        /// <summary>
        /// Bonus and rate are nullable decimals, while days above is a nullable float, so mixing
        /// them in arithmetic needs a conversion.
        /// </summary>
        Nullable<decimal> ABR_Rate { get; set; }
        Nullable<int> ABR_Request_Code { get; set; }
        Nullable<System.DateTime> ABR_Shift_Date { get; set; }
        Nullable<System.DateTime> ABR_Start_Date { get; set; }
        Nullable<System.DateTime> ABR_Start_Time { get; set; }
        /// <summary>
        /// Time and Time_Unpaid are nullable ints held apart from the Days count.
        /// </summary>
        Nullable<int> ABR_Time { get; set; }
        Nullable<int> ABR_Time_Unpaid { get; set; }
        string ABR_Type { get; set; }
        string ABR_User_Id { get; set; }
        string ABR_WKD_Code { get; set; }
    }
}
