/*
 * Mirrors IAppraisalDTO member for member under the DIS_ prefix: a dated entry with giver, reason,
 * two results, a review date and audit-review details. DIS_Reviewed is a non-nullable Char.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Discipline data transfer object
    /// </summary>
    public interface IDisciplineDTO
    {
        DateTime? DIS_AuditReviewedWhen { get; set; }

        String DIS_AuditReviewedWho { get; set; }

        Nullable<Int32> DIS_Clock_No { get; set; }

        Nullable<Int32> DIS_Code { get; set; }

        Nullable<DateTime> DIS_Date { get; set; }

        String DIS_Given_By { get; set; }

        Int32 DIS_Id { get; set; }

        String DIS_Reason { get; set; }

        String DIS_Result { get; set; }

        String DIS_Result2 { get; set; }

        Nullable<DateTime> DIS_Review { get; set; }

        Char DIS_Reviewed { get; set; }

        String DIS_Type { get; set; }
    }
}
