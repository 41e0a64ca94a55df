/*
 * Declares a training record whose dates, cost and most codes are nullable, so null means no
 * value. Only TRN_Id and TRN_Reviewed are non-nullable value types.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ITrainingDTO
    {
        DateTime? TRN_AuditReviewedWhen { get; set; }
        string TRN_AuditReviewedWho { get; set; }
        string TRN_By { get; set; }
        int? TRN_Clock_No { get; set; }
        int? TRN_Code { get; set; }
        /// <summary>
        /// TRN_Cost is decimal?, so amounts keep exact decimal digits instead of binary
        /// floating-point.
        /// </summary>
        decimal? TRN_Cost { get; set; }
        string TRN_Course { get; set; }
        DateTime? TRN_Date { get; set; }
        DateTime? TRN_DateTo { get; set; }
        string TRN_Document { get; set; }
        int TRN_Id { get; set; }
        string TRN_Int_ext { get; set; }
        string TRN_Module { get; set; }
        string TRN_Notes { get; set; }
        int? TRN_ParentID { get; set; }
        string TRN_Result { get; set; }
        DateTime? TRN_Review { get; set; }
        char TRN_Reviewed { get; set; }
        int? TRN_STR_Code { get; set; }
        /// <summary>
        /// TRN_TCP_Code and TRN_TRT_Code are int?, matching TCP_Code and TRT_Code. They do not
        /// match the string TRL_TCP_Code and TRL_TRT_Code in ITrainingListDTO, so copying between
        /// them needs conversion.
        /// </summary>
        int? TRN_TCP_Code { get; set; }
        int? TRN_Template { get; set; }
        int? TRN_TRT_Code { get; set; }
    }
}
