/*
 * Declares the read-write property contract for shift record data, with no logic. Every date and
 * time member is a nullable DateTime except SHR_Shift_Date, so a clock, start, finish or tolerance
 * value may be absent.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IShift_RecordsDTO
    {
        decimal SHR_Bonus { get; set; }

        /// <summary>
        /// SHR_Clocked_Late is a char? rather than a bool, so it holds a single character or null.
        /// </summary>
        char? SHR_Clocked_Late { get; set; }

        DateTime? SHR_ClockIn_Date { get; set; }

        DateTime? SHR_ClockIn_Time { get; set; }

        DateTime? SHR_ClockOut_Date { get; set; }

        DateTime? SHR_ClockOut_Time { get; set; }

        int SHR_Clock_No { get; set; }

        DateTime? SHR_Creation_Date { get; set; }

        DateTime? SHR_Finish_Date { get; set; }

        DateTime? SHR_Finish_Time { get; set; }

        /// <summary>
        /// SHR_Minutes, SHR_Clock_No and SHR_SeqNo are non-nullable ints, so an unset record reads
        /// 0 there rather than null.
        /// </summary>
        int SHR_Minutes { get; set; }

        string SHR_Notes { get; set; }

        string SHR_OGS_Code { get; set; }

        int SHR_SeqNo { get; set; }

        DateTime SHR_Shift_Date { get; set; }

        DateTime? SHR_Start_Date { get; set; }

        DateTime? SHR_Start_Time { get; set; }

        DateTime? SHR_Tolerance_After { get; set; }

        DateTime? SHR_Tolerance_Before { get; set; }

        int? SHR_Week_No { get; set; }

        string SHR_WKD_Code { get; set; }
    }
}
