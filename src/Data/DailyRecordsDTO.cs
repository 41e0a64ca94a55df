/*
 * Maps one row of the Daily Records table to a serializable object, one per clock number and shift
 * date, since both columns carry TableUniqueKey and together form the key. Start, finish, clock-in
 * and clock-out are each kept as a separate date column and time column, all nullable. The
 * constructor sets only the shift bonus, the unscheduled flag and the assignment type. Every other
 * column starts null or at its type default.
 */
using System;
using System.Security;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Daily Records")]
    [Entity(typeof(DailyRecords))]
    [Serializable]
    public class DailyRecordsDTO : BaseKeyWrite<DailyRecordsDTO>, IDailyRecordsDTO
    {

        /// <summary>
        /// Clock number and shift date are not nullable, so a new object holds zero and
        /// DateTime.MinValue in the key until the caller sets them.
        /// </summary>
        [DataMapping("DYR_Clock_No", true)]
        [TableUniqueKey]
        public Int32 DYR_Clock_No { get; set; }

        [DataMapping("DYR_Shift_Date", true)]
        [TableUniqueKey]
        public DateTime DYR_Shift_Date { get; set; }

        [DataMapping("DYR_Time", true)]
        public Int32? DYR_Time { get; set; }

        [DataMapping("DYR_WKD_Code", true)]
        public string DYR_WKD_Code { get; set; }

        [DataMapping("DYR_Week_No", true)]
        public Int32? DYR_Week_No { get; set; }

        [DataMapping("DYR_Notes", true)]
        public string DYR_Notes { get; set; }

        [DataMapping("DYR_Clocked_Late", true)]
        public char? DYR_Clocked_Late { get; set; }

        [DataMapping("DYR_Missed_Clocking", true)]
        public char? DYR_Missed_Clocking { get; set; }

        [DataMapping("DYR_WKD_Flag", true)]
        public char? DYR_WKD_Flag { get; set; }

        [DataMapping("DYR_Bonus", true)]
        public Decimal? DYR_Bonus { get; set; }

        [DataMapping("DYR_Start_Date", true)]
        public DateTime? DYR_Start_Date { get; set; }

        [DataMapping("DYR_Start_Time", true)]
        public DateTime? DYR_Start_Time { get; set; }

        [DataMapping("DYR_Finish_Date", true)]
        public DateTime? DYR_Finish_Date { get; set; }

        [DataMapping("DYR_Finish_Time", true)]
        public DateTime? DYR_Finish_Time { get; set; }

        [DataMapping("DYR_ClockIn_Date", true)]
        public DateTime? DYR_ClockIn_Date { get; set; }

        [DataMapping("DYR_ClockIn_Time", true)]
        public DateTime? DYR_ClockIn_Time { get; set; }

        [DataMapping("DYR_ClockOut_Date", true)]
        public DateTime? DYR_ClockOut_Date { get; set; }

        [DataMapping("DYR_ClockOut_Time", true)]
        public DateTime? DYR_ClockOut_Time { get; set; }

        [DataMapping("DYR_Locked", true)]
        public char? DYR_Locked { get; set; }

        [DataMapping("DYR_OGD_Code", true)]
        public string DYR_OGD_Code { get; set; }

        /// <summary>
        /// Unlike the nullable DYR_Bonus above, these last three columns are not nullable, so they
        /// always carry a value.
        /// </summary>
        [DataMapping("DYR_ShiftBonus", true)]
        public decimal DYR_ShiftBonus { get; set; }

        [DataMapping("DYR_Is_Unscheduled", true)]
        public bool DYR_Is_Unscheduled { get; set; }

        [DataMapping("DYR_Shift_Assignment_Type", true)]
        public char DYR_Shift_Assignment_Type { get; set; }

        public DailyRecordsDTO()
        {
            DYR_Is_Unscheduled = false;
            // 'S' is the starting assignment type; without it the char would hold the null
            // character.
            DYR_Shift_Assignment_Type = 'S';
            DYR_ShiftBonus = 0.00M;
        }
    }

}
