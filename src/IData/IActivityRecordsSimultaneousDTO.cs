/*
 * Read-write contract with the same fields as the activity record contract, differing only in that
 * ACR_SEQ_Id is a nullable int.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IActivityRecordsSimultaneousDTO
    {
        string ACR_ACT_Code { get; set; }
        Nullable<int> ACR_BRK_Code { get; set; }
        string ACR_CC_Code { get; set; }
        /// <summary>
        /// Clock-in, clock-out, start and finish each have separate nullable Date and Time values.
        /// </summary>
        Nullable<System.DateTime> ACR_ClockIn_Date { get; set; }
        Nullable<System.DateTime> ACR_ClockIn_Time { get; set; }
        Nullable<System.DateTime> ACR_ClockOut_Date { get; set; }
        Nullable<System.DateTime> ACR_ClockOut_Time { get; set; }
        Nullable<int> ACR_Clock_No { get; set; }
        /// <summary>
        /// Continue flags are nullable bools, unlike the char flags below.
        /// </summary>
        Nullable<bool> ACR_Continue_Brk { get; set; }
        Nullable<bool> ACR_Continue_ClockIn { get; set; }
        Nullable<char> ACR_Contracted { get; set; }
        Nullable<int> ACR_Factor { get; set; }
        Nullable<System.DateTime> ACR_Finish_Date { get; set; }
        Nullable<System.DateTime> ACR_Finish_Time { get; set; }
        int ACR_Id { get; set; }
        string ACR_Is_Authorised1 { get; set; }
        string ACR_Is_Authorised2 { get; set; }
        string ACR_Notes { get; set; }
        Nullable<int> ACR_Quantity { get; set; }
        Nullable<char> ACR_Query { get; set; }
        Nullable<decimal> ACR_Rate { get; set; }
        /// <summary>
        /// Code reading SEQ_Id from this shape must handle an empty value, which the activity
        /// record shape cannot hold.
        /// </summary>
        Nullable<int> ACR_SEQ_Id { get; set; }
        Nullable<System.DateTime> ACR_Shift_Date { get; set; }
        Nullable<System.DateTime> ACR_Start_Date { get; set; }
        Nullable<System.DateTime> ACR_Start_Time { get; set; }
        Nullable<int> ACR_Time { get; set; }
        string ACR_Type { get; set; }
        string ACR_User_Id { get; set; }
        string ACR_WKD_Code { get; set; }
    }
}
