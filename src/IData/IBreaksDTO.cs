/*
 * Declares a break definition tied to a BRK_WKD_Code and an activity code. Nearly every time field
 * is DateTime?, so any of them may be absent. The flags are mostly char?, with one non-nullable
 * exception. BRK_Code is the only int member.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IBreaksDTO
    {
        string BRK_ACT_Code { get; set; }

        /// <summary>
        /// The time values, including BRK_Duration and BRK_Grace, are DateTime? rather than
        /// TimeSpan, so lengths and times of day share one type and any can be null.
        /// </summary>
        DateTime? BRK_AutoBreakFinish { get; set; }

        DateTime? BRK_AutoBreakStart { get; set; }

        /// <summary>
        /// Flag fields such as Clocked, Mandatory, Maximum, Minimum, Time_From and Type are char?,
        /// allowing a null distinct from any character.
        /// </summary>
        char? BRK_Clocked { get; set; }

        int BRK_Code { get; set; }

        /// <summary>
        /// Unlike the other flags, BRK_Cumulative is non-nullable char, so it falls back to '\0'
        /// when unset.
        /// </summary>
        char BRK_Cumulative { get; set; }

        DateTime? BRK_Deduct_After { get; set; }

        DateTime? BRK_Duration { get; set; }

        DateTime? BRK_Finish { get; set; }

        DateTime? BRK_FinishBreakTime { get; set; }

        DateTime? BRK_Grace { get; set; }

        char? BRK_Mandatory { get; set; }

        char? BRK_Maximum { get; set; }

        char? BRK_Minimum { get; set; }

        DateTime? BRK_Penalty_Finish { get; set; }

        DateTime? BRK_Penalty_Start { get; set; }

        DateTime? BRK_Start { get; set; }

        DateTime? BRK_StartBreakTime { get; set; }

        char? BRK_Time_From { get; set; }

        char? BRK_Type { get; set; }

        string BRK_WKD_Code { get; set; }
    }
}
