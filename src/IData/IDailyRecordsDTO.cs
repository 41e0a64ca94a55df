/*
 * Declares a daily record for a clock number on a shift date. It carries clock-in, clock-out,
 * start and finish dates and times, bonuses, notes and flags. Only the clock number, shift date,
 * shift bonus, assignment type and unscheduled flag are non-nullable.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDailyRecordsDTO
    {
        decimal? DYR_Bonus { get; set; }

        char? DYR_Clocked_Late { get; set; }

        DateTime? DYR_ClockIn_Date { get; set; }

        DateTime? DYR_ClockIn_Time { get; set; }

        DateTime? DYR_ClockOut_Date { get; set; }

        DateTime? DYR_ClockOut_Time { get; set; }

        /// <summary>
        /// DYR_Clock_No with DYR_Shift_Date are the two non-nullable identifying values.
        /// </summary>
        int DYR_Clock_No { get; set; }

        DateTime? DYR_Finish_Date { get; set; }

        DateTime? DYR_Finish_Time { get; set; }

        /// <summary>
        /// Non-nullable bool, so an unset record reads as scheduled.
        /// </summary>
        bool DYR_Is_Unscheduled { get; set; }

        char? DYR_Locked { get; set; }

        char? DYR_Missed_Clocking { get; set; }

        string DYR_Notes { get; set; }

        string DYR_OGD_Code { get; set; }

        /// <summary>
        /// DYR_ShiftBonus is a non-nullable decimal, while DYR_Bonus above is nullable.
        /// </summary>
        decimal DYR_ShiftBonus { get; set; }

        char DYR_Shift_Assignment_Type { get; set; }

        DateTime DYR_Shift_Date { get; set; }

        DateTime? DYR_Start_Date { get; set; }

        DateTime? DYR_Start_Time { get; set; }

        /// <summary>
        /// Nullable int, so an unset time is null rather than 0.
        /// </summary>
        int? DYR_Time { get; set; }

        int? DYR_Week_No { get; set; }

        string DYR_WKD_Code { get; set; }

        char? DYR_WKD_Flag { get; set; }
    }
}
