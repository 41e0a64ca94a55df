/*
 * Models a Check_Call_Temporal row, the timing rule under the pattern id held in CTE_CCP_Id. It
 * holds the frequency type, intervals and recurrence factor as ints, an active date range, an
 * active time-of-day range and a text summary. The parameterless constructor leaves every int at 0
 * and every date at DateTime.MinValue, while the parent-key constructor fills values for a new
 * row.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("Check_Call_Temporal", null, null)]
    [Entity(typeof(Check_Call_Temporal))]
    public class Check_Call_TemporalDTO : BaseObject<Check_Call_TemporalDTO>, iTimeBusinessLayer.IData.ICheck_Call_TemporalDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("CTE_Id", false, false, null, null)]
        public int CTE_Id { get; set; }
        // Parent Key
        [DataMapping("CTE_CCP_Id", true, false, null, null)]
        public int CTE_CCP_Id { get; set; }
        [DataMapping("CTE_Freq_Type", true, false, null, null)]
        public int CTE_Freq_Type { get; set; }
        [DataMapping("CTE_Freq_Interval", true, false, null, null)]
        public int CTE_Freq_Interval { get; set; }
        [DataMapping("CTE_Freq_Subday_Type", true, false, null, null)]
        public int CTE_Freq_Subday_Type { get; set; }
        [DataMapping("CTE_Freq_Subday_Interval", true, false, null, null)]
        public int CTE_Freq_Subday_Interval { get; set; }
        [DataMapping("CTE_Freq_Relative_Interval", true, false, null, null)]
        public int CTE_Freq_Relative_Interval { get; set; }
        [DataMapping("CTE_Freq_Recurrence_Factor", true, false, null, null)]
        public int CTE_Freq_Recurrence_Factor { get; set; }
        [DataMapping("CTE_Active_Start_Date", true, false, null, null)]
        public DateTime CTE_Active_Start_Date { get; set; }
        [DataMapping("CTE_Active_End_Date", true, false, null, null)]
        public DateTime CTE_Active_End_Date { get; set; }
        [DataMapping("CTE_Active_Start_Time", true, false, null, null)]
        public DateTime CTE_Active_Start_Time { get; set; }
        [DataMapping("CTE_Active_End_Time", true, false, null, null)]
        public DateTime CTE_Active_End_Time { get; set; }
        [DataMapping("CTE_Summary", true, false, null, null)]
        public string CTE_Summary { get; set; }
        public Check_Call_TemporalDTO()
        {
        }   
        
        /// <summary>
        /// Sets frequency type 4, interval 1 and sub-day type 1, with the other frequency fields at
        /// 0 and an empty summary. The active dates run from the moment of construction, including
        /// its time of day because DateTime.Now is used, to 9999-01-01.
        /// </summary>
        public Check_Call_TemporalDTO(int parentKey) : this()
        {
            this.CTE_CCP_Id = parentKey;
            this.CTE_Freq_Type = 4;
            this.CTE_Freq_Interval = 1;
            this.CTE_Freq_Subday_Type = 1;
            this.CTE_Freq_Subday_Interval = 0;
            this.CTE_Freq_Relative_Interval = 0; 
            this.CTE_Freq_Recurrence_Factor = 0;
            this.CTE_Active_Start_Date = System.DateTime.Now;
            // Times of day sit on the date 1900-01-01, so the active window runs from 00:00:00 to
            // 23:59:59, covering the whole day.
            this.CTE_Active_Start_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            this.CTE_Active_End_Date = new DateTime(9999, 1, 1);
            this.CTE_Active_End_Time = new DateTime(1900, 1, 1, 23, 59, 59);
            this.CTE_Summary = "";
        }
    }
}
