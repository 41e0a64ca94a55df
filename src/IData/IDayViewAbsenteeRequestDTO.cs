/*
 * Declares one absentee request row for a day view. It has the record row's times, codes,
 * authorisation strings, rate, bonus and names, plus a WKD_Name. It has no request code, colours
 * or PBS fields.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDayViewAbsenteeRequestDTO
    {
        /// <summary>
        /// Non-nullable int id; all dates and times are nullable.
        /// </summary>
        int ABQ_Id { get; set; }
        string ABQ_Type { get; set; }
        DateTime? ABQ_Start_Date { get; set; }
        DateTime? ABQ_Start_Time { get; set; }
        DateTime? ABQ_Finish_Date { get; set; }
        DateTime? ABQ_Finish_Time { get; set; }
        string CC_Code { get; set; }
        string CC_Name { get; set; }
        string ABQ_Is_Authorised1 { get; set; }
        string ABQ_Is_Authorised2 { get; set; }
        int? ABQ_Time { get; set; }
        int? ABQ_Time_Unpaid { get; set; }
        decimal? ABQ_Rate { get; set; }
        decimal? ABQ_Bonus { get; set; }
        char HLT_Paid { get; set; }
        string ABQ_User_Id { get; set; }
        string ABQ_Name { get; set; }
        string ABQ_SubName { get; set; }
        string ABQ_WKD_Code { get; set; }
        /// <summary>
        /// WKD_Name sits beside ABQ_WKD_Code, so both code and display name travel together.
        /// </summary>
        string WKD_Name { get; set; }


    }
}
