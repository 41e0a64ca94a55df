/*
 * Declares the schedule for a pattern, tied to it by CTE_CCP_Id. It holds active start and end
 * dates and times, six int frequency fields, an int id and a summary string. All members are
 * non-nullable, so unset dates default to DateTime.MinValue.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ICheck_Call_TemporalDTO
    {
        DateTime CTE_Active_End_Date { get; set; }

        DateTime CTE_Active_End_Time { get; set; }

        DateTime CTE_Active_Start_Date { get; set; }

        DateTime CTE_Active_Start_Time { get; set; }

        int CTE_CCP_Id { get; set; }

        /// <summary>
        /// The six Freq fields are plain ints with no range or meaning enforced by the contract.
        /// </summary>
        int CTE_Freq_Interval { get; set; }

        int CTE_Freq_Recurrence_Factor { get; set; }

        int CTE_Freq_Relative_Interval { get; set; }

        int CTE_Freq_Subday_Interval { get; set; }

        int CTE_Freq_Subday_Type { get; set; }

        int CTE_Freq_Type { get; set; }

        int CTE_Id { get; set; }

        string CTE_Summary { get; set; }
    }
}
