/*
 * Declares one absentee record row for a day view. Its times, codes, authorisation strings, rate
 * and bonus are joined with a paid flag, eight PBS pay and bill fields, and names and colours.
 * Dates, times and amounts are mostly nullable; the PBS fields are not.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDayViewAbsenteeRecordsDTO
    {
        /// <summary>
        /// Non-nullable int id; ABR_Request_Code below is nullable, so a record may have no request
        /// link.
        /// </summary>
        int ABR_Id { get; set; }
        string ABR_Type { get; set; }
        DateTime? ABR_Start_Date { get; set; }
        DateTime? ABR_Start_Time { get; set; }
        DateTime? ABR_Finish_Date { get; set; }
        DateTime? ABR_Finish_Time { get; set; }
        int? ABR_Request_Code { get; set; }
        string CC_Code { get; set; }
        string CC_Name { get; set; }
        /// <summary>
        /// Authorisation values are strings, not bools.
        /// </summary>
        string ABR_Is_Authorised1 { get; set; }
        string ABR_Is_Authorised2 { get; set; }
        int? ABR_Time { get; set; }
        int? ABR_Time_Unpaid { get; set; }
        decimal? ABR_Rate { get; set; }
        decimal? ABR_Bonus { get; set; }
        /// <summary>
        /// HLT_Paid is a non-nullable char joined in from another source.
        /// </summary>
        char HLT_Paid { get; set; }
        string ABR_User_Id { get; set; }
        /// <summary>
        /// PBS_ID and the pay and bill fields are non-nullable, so they read as 0 or '\0' when no
        /// rate row was set.
        /// </summary>
        int PBS_ID { get; set; }
        decimal PBS_PayRateBase { get; set; }
        char PBS_PayType { get; set; }
        int PBS_PayValue { get; set; }
        decimal PBS_PayRateFinal { get; set; }
        decimal PBS_BillRateBase { get; set; }
        char PBS_BillType { get; set; }
        int PBS_BillValue { get; set; }
        decimal PBS_BillRateFinal { get; set; }
        string ABR_Name { get; set; }
        string ABR_SubName { get; set; }
        /// <summary>
        /// Colour and sub-colour are kept as strings with no format enforced.
        /// </summary>
        string ABR_Colour { get; set; }
        string ABR_SubColour { get; set; }
        string ABR_WKD_Code { get; set; }

    }
}
