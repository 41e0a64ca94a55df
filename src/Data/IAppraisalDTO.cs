/*
 * Appraisal record contract with a date, a giver, a reason, two result strings, a review date and
 * the audit-review who and when. APR_Reviewed is a Char, so unlike the nullable dates and codes it
 * cannot be null.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Appraisal data transfer object
    /// </summary>
    public interface IAppraisalDTO
    {
        DateTime? APR_AuditReviewedWhen { get; set; }

        String APR_AuditReviewedWho { get; set; }

        Nullable<Int32> APR_Clock_no { get; set; }

        Nullable<Int32> APR_Code { get; set; }

        Nullable<DateTime> APR_Date { get; set; }

        String APR_Given_By { get; set; }

        Int32 APR_Id { get; set; }

        String APR_Reason { get; set; }

        String APR_Result { get; set; }

        String APR_Result2 { get; set; }

        Nullable<DateTime> APR_Review { get; set; }

        Char APR_Reviewed { get; set; }

        String APR_Type { get; set; }
    }
}
