/*
 * Read-write contract for a safety equipment entry: a required int SAF_Id, optional clock number,
 * code and date range, three detail strings and a type.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    public interface ISafetyEquipmentDTO
    {
        Nullable<System.DateTime> SAF_AuditReviewedWhen { get; set; }
        string SAF_AuditReviewedWho { get; set; }
        Nullable<int> SAF_Clock_No { get; set; }
        Nullable<int> SAF_Code { get; set; }
        Nullable<System.DateTime> SAF_DateFrom { get; set; }
        Nullable<System.DateTime> SAF_DateTo { get; set; }
        string SAF_Detail { get; set; }
        string SAF_Detail2 { get; set; }
        string SAF_Detail3 { get; set; }
        int SAF_Id { get; set; }
        /// <summary>
        /// Reviewed is a required char flag, kept apart from the nullable who-and-when audit pair
        /// above.
        /// </summary>
        char SAF_Reviewed { get; set; }
        string SAF_Type { get; set; }
    }
}
