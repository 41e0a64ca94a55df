/*
 * Models one Breaks row that belongs to the parent code held in BRK_WKD_Code. Break times, penalty
 * windows and automatic-break windows are stored as nullable DateTime values, alongside several
 * single-character flags. The empty constructor leaves every nullable field null and
 * BRK_Cumulative at the char default '\0'. The parent-key constructor fills a full set of defaults
 * for a new row.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("Breaks", null, null)]
    [Entity(typeof(Breaks))]
    public class BreaksDTO : BaseObject<BreaksDTO>, iTimeBusinessLayer.IData.IBreaksDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("BRK_Code", false, false, null, null)]
        public int BRK_Code { get; set; }
        // Parent Key
        [DataMapping("BRK_WKD_Code", true, false, null, null)]
        public string BRK_WKD_Code { get; set; }
        [DataMapping("BRK_Type", true, false, null, null)]
        public char? BRK_Type { get; set; }
        [DataMapping("BRK_Start", true, false, null, null)]
        public DateTime? BRK_Start { get; set; }
        [DataMapping("BRK_Finish", true, false, null, null)]
        public DateTime? BRK_Finish { get; set; }
        [DataMapping("BRK_Duration", true, false, null, null)]
        public DateTime? BRK_Duration { get; set; }
        [DataMapping("BRK_Deduct_After", true, false, null, null)]
        public DateTime? BRK_Deduct_After { get; set; }
        [DataMapping("BRK_Penalty_Start", true, false, null, null)]
        public DateTime? BRK_Penalty_Start { get; set; }
        [DataMapping("BRK_Penalty_Finish", true, false, null, null)]
        public DateTime? BRK_Penalty_Finish { get; set; }
        [DataMapping("BRK_Clocked", true, false, null, null)]
        public char? BRK_Clocked { get; set; }
        [DataMapping("BRK_Mandatory", true, false, null, null)]
        public char? BRK_Mandatory { get; set; }
        [DataMapping("BRK_ACT_Code", true, false, null, null)]
        public string BRK_ACT_Code { get; set; }
        [DataMapping("BRK_Grace", true, false, null, null)]
        public DateTime? BRK_Grace { get; set; }
        [DataMapping("BRK_Time_From", true, false, null, null)]
        public char? BRK_Time_From { get; set; }
        [DataMapping("BRK_Minimum", true, false, null, null)]
        public char? BRK_Minimum { get; set; }
        [DataMapping("BRK_Maximum", true, false, null, null)]
        public char? BRK_Maximum { get; set; }
        [DataMapping("BRK_AutoBreakStart", true, false, null, null)]
        public DateTime? BRK_AutoBreakStart { get; set; }
        [DataMapping("BRK_StartBreakTime", true, false, null, null)]
        public DateTime? BRK_StartBreakTime { get; set; }
        [DataMapping("BRK_AutoBreakFinish", true, false, null, null)]
        public DateTime? BRK_AutoBreakFinish { get; set; }
        [DataMapping("BRK_FinishBreakTime", true, false, null, null)]
        public DateTime? BRK_FinishBreakTime { get; set; }
        /// <summary>
        /// Unlike the other flags, this char is not nullable, so a row built by the parameterless
        /// constructor carries '\0' here rather than null.
        /// </summary>
        [DataMapping("BRK_Cumulative", true, false, null, null)]
        public char BRK_Cumulative { get; set; }
        public BreaksDTO()
        {
        }   
        
        /// <summary>
        /// Builds a new break under the given parent code: BRK_Time_From becomes 'C' and
        /// BRK_Cumulative becomes 'N'. All eleven DateTime fields get the same value, while
        /// BRK_Type, BRK_Clocked, BRK_Mandatory, BRK_Minimum, BRK_Maximum and BRK_ACT_Code stay
        /// null.
        /// </summary>
        public BreaksDTO(string parentKey) : this()
        {
            // This single value has a zero time part, so each time and duration field starts at
            // 00:00 on 1 January 1900 instead of null.
            DateTime defaultDate = new DateTime(1900, 1, 1);   
            this.BRK_WKD_Code = parentKey;   
            this.BRK_Time_From = 'C'; 
            this.BRK_Cumulative = 'N';
            this.BRK_Start = defaultDate;
            this.BRK_Finish = defaultDate;
            this.BRK_Duration = defaultDate;
            this.BRK_Deduct_After = defaultDate;
            this.BRK_Penalty_Start = defaultDate;
            this.BRK_Penalty_Finish = defaultDate;
            this.BRK_Grace = defaultDate;
            this.BRK_AutoBreakStart = defaultDate;
            this.BRK_StartBreakTime = defaultDate;
            this.BRK_AutoBreakFinish = defaultDate;
            this.BRK_FinishBreakTime = defaultDate;
        }
    }
}
