/*
 * Read-write contract for a skill entry: a required int id, optional clock number, codes, dates
 * and cost, two detail strings and audit fields.
 */
namespace iTimeBusinessLayer.Data
{
    using System;
    
    public interface ISkillDTO
    {
        Nullable<System.DateTime> SKI_AuditReviewedWhen { get; set; }
        string SKI_AuditReviewedWho { get; set; }
        Nullable<int> SKI_Clock_No { get; set; }
        Nullable<int> SKI_Code { get; set; }
        /// <summary>
        /// Cost is a nullable decimal, so it keeps exact base-10 values.
        /// </summary>
        Nullable<decimal> SKI_Cost { get; set; }
        Nullable<System.DateTime> SKI_Date { get; set; }
        string SKI_Detail { get; set; }
        string SKI_Detail2 { get; set; }
        int SKI_Id { get; set; }
        /// <summary>
        /// Level is one optional character, while Reviewed below is a required char.
        /// </summary>
        Nullable<char> SKI_Level { get; set; }
        Nullable<System.DateTime> SKI_Review { get; set; }
        char SKI_Reviewed { get; set; }
        Nullable<int> SKI_SSK_Code { get; set; }
    }
}
