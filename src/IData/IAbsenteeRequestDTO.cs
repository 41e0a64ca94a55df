/*
 * Read-write contract for an absence request with exactly the fields and types of the absentee
 * record contract under the ABQ prefix, so a suffix-for-suffix copy needs no type conversion.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Absentee Request DTO
    /// </summary>
    public interface IAbsenteeRequestDTO
    {
        Nullable<decimal> ABQ_Bonus { get; set; }
        string ABQ_CC_Code { get; set; }
        /// <summary>
        /// Clock number and codes are nullable, so a request may exist before they are filled in.
        /// </summary>
        Nullable<int> ABQ_Clock_No { get; set; }
        Nullable<int> ABQ_Code { get; set; }
        Nullable<int> ABQ_Code2 { get; set; }
        Nullable<float> ABQ_Days { get; set; }
        Nullable<System.DateTime> ABQ_Finish_Date { get; set; }
        Nullable<System.DateTime> ABQ_Finish_Time { get; set; }
        Nullable<char> ABQ_Flag { get; set; }
        /// <summary>
        /// ABQ_Id is the only required field; every other value type here is nullable.
        /// </summary>
        int ABQ_Id { get; set; }
        string ABQ_Is_Authorised1 { get; set; }
        string ABQ_Is_Authorised2 { get; set; }
        string ABQ_Notes { get; set; }
        Nullable<char> ABQ_Period { get; set; }
        Nullable<decimal> ABQ_Rate { get; set; }
        Nullable<int> ABQ_Request_Code { get; set; }
        Nullable<System.DateTime> ABQ_Shift_Date { get; set; }
        Nullable<System.DateTime> ABQ_Start_Date { get; set; }
        Nullable<System.DateTime> ABQ_Start_Time { get; set; }
        /// <summary>
        /// Time and Time_Unpaid are nullable ints, while days is a nullable float.
        /// </summary>
        Nullable<int> ABQ_Time { get; set; }
        Nullable<int> ABQ_Time_Unpaid { get; set; }
        string ABQ_Type { get; set; }
        string ABQ_User_Id { get; set; }
        string ABQ_WKD_Code { get; set; }
    }
}
