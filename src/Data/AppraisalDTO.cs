/*
 * Appraisal record for a clock number with a date, type, reason, two result strings, a review
 * date, code, giver, and audit fields for who reviewed it and when. The constructors come before
 * the properties here. The clock-number constructor chains to the parameterless one, so the
 * reviewed-flag default applies to both.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using System;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Appraisal")]
    [Entity(typeof(Business.Appraisal))]
    public class AppraisalDTO : welrobex.Common.Data.BaseObject<Data.AppraisalDTO>, IAppraisalDTO
    {
        public AppraisalDTO()
            :
            base()
        {
            // APR_Reviewed is a non-nullable char, so without this line it would hold '\0'. New
            // appraisals start as 'N', while APR_AuditReviewedWho and APR_AuditReviewedWhen start
            // null.
            this.APR_Reviewed = 'N';
        }

        public AppraisalDTO(int clockNo)
            : this()
        {
            this.APR_Clock_no = clockNo;
        }

        [TableUniqueKey]
        [DataMapping("APR_Id", false)]
        public int APR_Id { get; set; }

        [DataMapping("APR_Clock_no")]
        public Nullable<int> APR_Clock_no { get; set; }

        [DataMapping("APR_Date")]
        public Nullable<DateTime> APR_Date { get; set; }

        [DataMapping("APR_Type")]
        public string APR_Type { get; set; }

        [DataMapping("APR_Reason")]
        public string APR_Reason { get; set; }

        [DataMapping("APR_Result")]
        public string APR_Result { get; set; }

        [DataMapping("APR_Review")]
        public Nullable<DateTime> APR_Review { get; set; }

        [DataMapping("APR_Result2")]
        public string APR_Result2 { get; set; }

        [DataMapping("APR_Code")]
        public Nullable<int> APR_Code { get; set; }

        [DataMapping("APR_Given_By")]
        public string APR_Given_By { get; set; }

        /// <summary>
        /// Unlike the char flags in the other records here, this one is not nullable, so it always
        /// carries a value.
        /// </summary>
        [DataMapping("APR_Reviewed")]
        public char APR_Reviewed { get; set; }

        [DataMapping("APR_AuditReviewedWho")]
        public string APR_AuditReviewedWho { get; set; }

        [DataMapping("APR_AuditReviewedWhen")]
        public Nullable<DateTime> APR_AuditReviewedWhen { get; set; }
    }
}
