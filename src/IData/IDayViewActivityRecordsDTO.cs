/*
 * Declares one activity record row for a day view. It has times, activity and cost-centre names,
 * job and selection descriptions, authorisation strings, notes, rate and factor. The same eight
 * PBS pay and bill fields as the absentee record row follow.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDayViewActivityRecordsDTO
    {
        int ACR_Id { get; set; }
        DateTime? ACR_Start_Date { get; set; }
        DateTime? ACR_Start_Time { get; set; }
        DateTime? ACR_Finish_Date { get; set; }
        DateTime? ACR_Finish_Time { get; set; }
        string ACT_Name { get; set; }
        /// <summary>
        /// ACR_Time and ACR_Factor are nullable ints.
        /// </summary>
        int? ACR_Time { get; set; }
        /// <summary>
        /// ACR_Contracted is a char? flag, so null differs from any character.
        /// </summary>
        char? ACR_Contracted { get; set; }
        string CC_Code { get; set; }
        string CC_Name { get; set; }
        string ACR_User_Id { get; set; }
        string ACR_WKD_Code { get; set; }
        string JOB_Name { get; set; }
        string SEL_Description { get; set; }
        string ACR_Is_Authorised1 { get; set; }
        string ACR_Is_Authorised2 { get; set; }
        string ACR_Notes { get; set; }
        decimal? ACR_Rate { get; set; }
        int? ACR_Factor { get; set; }
        /// <summary>
        /// Non-nullable PBS fields, matching the absentee record row member for member.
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
        string WKD_Name { get; set; }


    }
}
