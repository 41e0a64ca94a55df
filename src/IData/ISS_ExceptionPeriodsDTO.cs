/*
 * Declares the read-write contract for one record identified by SSE_Id and tied to SSE_SSR_Id. It
 * has an optional date range, a period type and many limits.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface ISS_ExceptionPeriodsDTO
    {
        /// <summary>
        /// Most limits are int?, so null is distinct from zero. For example, SSE_DenyBelow may be
        /// unset or 0.
        /// </summary>
        int? SSE_AllDaysInPeriod { get; set; }
        int? SSE_AskBelow { get; set; }
        /// <summary>
        /// In contrast, the cancellation value, the ids and the char flags are non-nullable and
        /// must always hold a value.
        /// </summary>
        int SSE_CancellationRequest { get; set; }
        char SSE_DaysBeforeAfter { get; set; }
        int? SSE_Days_In_rolling_period { get; set; }
        int? SSE_DenyBelow { get; set; }
        char SSE_EndOfHolYear { get; set; }
        /// <summary>
        /// Both ends of the range are DateTime? and may be null independently.
        /// </summary>
        DateTime? SSE_From_Date { get; set; }
        char SSE_GlobalHoliday { get; set; }
        int SSE_Id { get; set; }
        char SSE_Master { get; set; }
        int? SSE_Max_ConsecutiveDays { get; set; }
        int? SSE_Max_ConsecutiveRule { get; set; }
        int? SSE_Max_Consecutive_Shifts { get; set; }
        int? SSE_Max_Hours_Allowed_In_A_Day { get; set; }
        int? SSE_Max_NoticeDays { get; set; }
        int? SSE_Max_NoticeRule { get; set; }
        int? SSE_Max_No_Of_Swaps_In_Period { get; set; }
        int? SSE_Max_Requested_Shifts { get; set; }
        int? SSE_Max_TotalLeaveDays { get; set; }
        int? SSE_Max_TotalLeaveRule { get; set; }
        int? SSE_Minutes_Between_Shifts { get; set; }
        int? SSE_Min_Acceptance_NoticeDays { get; set; }
        int? SSE_Min_Cancel_Accept_NoticeDays { get; set; }
        int? SSE_Min_Cancel_Request_NoticeDays { get; set; }
        int? SSE_Min_NoticeDays { get; set; }
        int? SSE_Min_NoticeRule { get; set; }
        string SSE_Period_Type { get; set; }
        /// <summary>
        /// SSE_SSR_Id has the same int type as ISS_RuleSetDTO.SSR_Id.
        /// </summary>
        int SSE_SSR_Id { get; set; }
        DateTime? SSE_To_Date { get; set; }
        char SSE_Include_Holiday_Only { get; set; }
    }

}
