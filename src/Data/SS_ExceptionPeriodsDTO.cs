/*
 * Holds one row of the SS_ExceptionPeriods table, keyed by its own SSE_Id and tied to a rule set
 * through SSE_SSR_Id. Most limits are nullable integers, so a limit nobody set stays null, while
 * the yes/no style columns are single chars. The parameterless constructor leaves everything at
 * language defaults. The three-argument constructor builds a row with its flags already set.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using System.ComponentModel.DataAnnotations;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// This is the TableMappingAttribte that is used to get the table where this object is going to get 
    /// the data from the Database.
    /// </summary>
    [Entity(typeof(iTimeBusinessLayer.Business.SS_ExceptionPeriods))]
    [TableMapping("SS_ExceptionPeriods", null, null)]
    public class SS_ExceptionPeriodsDTO : BaseObject<SS_ExceptionPeriodsDTO>, ISS_ExceptionPeriodsDTO
    {
        [TableUniqueKey]
        [DataMapping("SSE_Id", false)]
        public int SSE_Id {get;set;}
        [DataMapping("SSE_SSR_Id", true)]
        public int SSE_SSR_Id {get;set;}
        /// <summary>
        /// Stored as a char: 'Y' or 'N' when built by the three-argument constructor. It is
        /// non-nullable, so the parameterless constructor leaves it as '\0'.
        /// </summary>
        [DataMapping("SSE_Master", true)]
        public char SSE_Master {get;set;}
        [DataMapping("SSE_Period_Type", true)]
        public string SSE_Period_Type {get;set;}
        [DataMapping("SSE_From_Date", true)]
        public DateTime? SSE_From_Date {get;set;}
        [DataMapping("SSE_To_Date", true)]
        public DateTime? SSE_To_Date {get;set;}
        [DataMapping("SSE_AllDaysInPeriod", true)]
        public int? SSE_AllDaysInPeriod {get;set;}
        [DataMapping("SSE_Max_ConsecutiveDays", true)]
        public int? SSE_Max_ConsecutiveDays {get;set;}
        [DataMapping("SSE_Max_ConsecutiveRule", true)]
        public int? SSE_Max_ConsecutiveRule {get;set;}
        [DataMapping("SSE_DaysBeforeAfter", true)]
        public char SSE_DaysBeforeAfter {get;set;}
        [DataMapping("SSE_Min_NoticeDays", true)]
        public int? SSE_Min_NoticeDays {get;set;}
        [DataMapping("SSE_Min_NoticeRule", true)]
        public int? SSE_Min_NoticeRule {get;set;}
        [DataMapping("SSE_Max_NoticeDays", true)]
        public int? SSE_Max_NoticeDays {get;set;}
        [DataMapping("SSE_Max_NoticeRule", true)]
        public int? SSE_Max_NoticeRule {get;set;}
        [DataMapping("SSE_EndOfHolYear", true)]
        public char SSE_EndOfHolYear {get;set;}
        /// <summary>
        /// Unlike the neighbouring limits, this column is a plain int, so it always holds a number;
        /// the three-argument constructor sets it to 0.
        /// </summary>
        [DataMapping("SSE_CancellationRequest", true)]
        public int SSE_CancellationRequest {get;set;}
        [DataMapping("SSE_AskBelow", true)]
        public int? SSE_AskBelow {get;set;}
        [DataMapping("SSE_DenyBelow", true)]
        public int? SSE_DenyBelow {get;set;}
        [DataMapping("SSE_GlobalHoliday", true)]
        public char SSE_GlobalHoliday {get;set;}
        [DataMapping("SSE_Max_TotalLeaveDays", true)]
        public int? SSE_Max_TotalLeaveDays {get;set;}
        [DataMapping("SSE_Max_TotalLeaveRule", true)]
        public int? SSE_Max_TotalLeaveRule {get;set;}
        [DataMapping("SSE_Minutes_Between_Shifts", true)]
        public int? SSE_Minutes_Between_Shifts {get;set;}
        [DataMapping("SSE_Max_Hours_Allowed_In_A_Day", true)]
        public int? SSE_Max_Hours_Allowed_In_A_Day {get;set;}
        [DataMapping("SSE_Max_Consecutive_Shifts", true)]
        public int? SSE_Max_Consecutive_Shifts {get;set;}
        [DataMapping("SSE_Max_No_Of_Swaps_In_Period", true)]
        public int? SSE_Max_No_Of_Swaps_In_Period {get;set;}
        [DataMapping("SSE_Days_In_rolling_period", true)]
        public int? SSE_Days_In_rolling_period {get;set;}
        [DataMapping("SSE_Max_Requested_Shifts", true)]
        public int? SSE_Max_Requested_Shifts {get;set;}
        [DataMapping("SSE_Min_Acceptance_NoticeDays", true)]
        public int? SSE_Min_Acceptance_NoticeDays {get;set;}
        [DataMapping("SSE_Min_Cancel_Request_NoticeDays", true)]
        public int? SSE_Min_Cancel_Request_NoticeDays {get;set;}
        [DataMapping("SSE_Min_Cancel_Accept_NoticeDays", true)]
        public int? SSE_Min_Cancel_Accept_NoticeDays {get;set;}
        [DataMapping("SSE_Include_Holiday_Only", true)]
        public char SSE_Include_Holiday_Only {get;set;}

        public SS_ExceptionPeriodsDTO() : base()
        {

        }
        /// <summary>
        /// Calls base() directly rather than this(), so the parameterless constructor's body is
        /// skipped. That body is empty, so nothing is lost now, but setup added there would not run
        /// for rows built here.
        /// </summary>
        public SS_ExceptionPeriodsDTO(int ruleSet, bool master, string type)
            : base()
        {
            SSE_SSR_Id = ruleSet;
            SSE_Period_Type = type;
            SSE_Master = (master) ? 'Y' : 'N';
            // Only non-master rows get a date range, with both ends set to the current local time
            // by two separate DateTime.Now calls. For example, new SS_ExceptionPeriodsDTO(5, true,
            // type) gives SSE_Master 'Y' and leaves both dates null.
            if (!master)
                SSE_From_Date = System.DateTime.Now;
            if (!master)
                SSE_To_Date = System.DateTime.Now;
            // Gives every non-nullable flag column a known value, 0 or 'N', so none of the char
            // columns is left at '\0'.
            SSE_CancellationRequest = 0;
            SSE_DaysBeforeAfter = 'N';
            SSE_EndOfHolYear = 'N';
            SSE_GlobalHoliday = 'N';
            SSE_Include_Holiday_Only = 'N';
        }
    }
}
