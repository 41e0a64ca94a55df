/*
 * Describes one row of the Activities mapping as a flat set of auto-properties, each tagged with a
 * DataMapping name, with the class tied through Entity to Business.Activities. It inherits the
 * generic welrobex BaseObject with itself as the type argument and implements IActivitiesDTO.
 * Beyond its properties it holds only the constructor, which seeds a handful of nullable fields
 * with zero values so that a freshly built instance reports values instead of null for them.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using System;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Activities")]
    [Entity(typeof(Business.Activities))]
    public class ActivitiesDTO: welrobex.Common.Data.BaseObject<Data.ActivitiesDTO>, IActivitiesDTO
    {
        /// <summary>
        /// ACT_Id is the only property here marked TableUniqueKey, and it is the only one whose
        /// DataMapping passes false as a second argument.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ACT_Id", false)]
        public int ACT_Id { get; set; }

        [DataMapping("ACT_Code")]
        public string ACT_Code { get; set; }

        [DataMapping("ACT_Name")]
        public string ACT_Name { get; set; }

        [DataMapping("ACT_Email")]
        public string ACT_Email { get; set; }

        [DataMapping("ACT_EMP_Rate")]
        public decimal? ACT_EMP_Rate { get; set; }

        [DataMapping("ACT_Rate")]
        public decimal? ACT_Rate { get; set; }

        [DataMapping("ACT_Terminal_Code")]
        public int? ACT_Terminal_Code { get; set; }

        /// <summary>
        /// ACT_Break, ACT_Paid and ACT_Offsite are nullable chars, but the constructor sets each to
        /// '\0', so a new instance never has them null.
        /// </summary>
        [DataMapping("ACT_Break")]
        public char? ACT_Break { get; set; }

        [DataMapping("ACT_Paid")]
        public char? ACT_Paid { get; set; }

        [DataMapping("ACT_Offsite")]
        public char? ACT_Offsite { get; set; }

        /// <summary>
        /// Custom fields come in groups by type: ACT_Custom1 to 5 and ACT_TCustom1 to 10 are
        /// strings, ACT_NCustom1 to 10 decimals and ACT_DCustom1 to 10 dates. The constructor sets
        /// none of them, so they all start null.
        /// </summary>
        [DataMapping("ACT_Custom1")] 
        public string ACT_Custom1 { get; set; }

        [DataMapping("ACT_Custom2")] 
        public string ACT_Custom2 { get; set; }

        [DataMapping("ACT_Custom3")] 
        public string ACT_Custom3 { get; set; }

        [DataMapping("ACT_Custom4")] 
        public string ACT_Custom4 { get; set; }

        [DataMapping("ACT_Pot")]
        public int? ACT_Pot { get; set; }

        [DataMapping("ACT_AutoClockFinish")]
        public DateTime? ACT_AutoClockFinish { get; set; }

        [DataMapping("ACT_Custom5")]
        public string ACT_Custom5 { get; set; }

        [DataMapping("ACT_TCustom1")]
        public string ACT_TCustom1 { get; set; }

        [DataMapping("ACT_TCustom2")]
        public string ACT_TCustom2 { get; set; }

        [DataMapping("ACT_TCustom3")]
        public string ACT_TCustom3 { get; set; }

        [DataMapping("ACT_TCustom4")]
        public string ACT_TCustom4 { get; set; }

        [DataMapping("ACT_TCustom5")]
        public string ACT_TCustom5 { get; set; }

        [DataMapping("ACT_TCustom6")]
        public string ACT_TCustom6 { get; set; }

        [DataMapping("ACT_TCustom7")]
        public string ACT_TCustom7 { get; set; }

        [DataMapping("ACT_TCustom8")]
        public string ACT_TCustom8 { get; set; }

        [DataMapping("ACT_TCustom9")]
        public string ACT_TCustom9 { get; set; }

        [DataMapping("ACT_TCustom10")]
        public string ACT_TCustom10 { get; set; }

        [DataMapping("ACT_NCustom1")]
        public decimal? ACT_NCustom1 { get; set; }

        [DataMapping("ACT_NCustom2")]
        public decimal? ACT_NCustom2 { get; set; }

        [DataMapping("ACT_NCustom3")]
        public decimal? ACT_NCustom3 { get; set; }

        [DataMapping("ACT_NCustom4")]
        public decimal? ACT_NCustom4 { get; set; }

        [DataMapping("ACT_NCustom5")]
        public decimal? ACT_NCustom5 { get; set; }

        [DataMapping("ACT_NCustom6")]
        public decimal? ACT_NCustom6 { get; set; }

        [DataMapping("ACT_NCustom7")]
        public decimal? ACT_NCustom7 { get; set; }

        [DataMapping("ACT_NCustom8")]
        public decimal? ACT_NCustom8 { get; set; }

        [DataMapping("ACT_NCustom9")]
        public decimal? ACT_NCustom9 { get; set; }

        [DataMapping("ACT_NCustom10")]
        public decimal? ACT_NCustom10 { get; set; }

        [DataMapping("ACT_DCustom1")]
        public DateTime? ACT_DCustom1 { get; set; }

        [DataMapping("ACT_DCustom2")]
        public DateTime? ACT_DCustom2 { get; set; }

        [DataMapping("ACT_DCustom3")]
        public DateTime? ACT_DCustom3 { get; set; }

        [DataMapping("ACT_DCustom4")]
        public DateTime? ACT_DCustom4 { get; set; }

        [DataMapping("ACT_DCustom5")]
        public DateTime? ACT_DCustom5 { get; set; }

        [DataMapping("ACT_DCustom6")]
        public DateTime? ACT_DCustom6 { get; set; }

        [DataMapping("ACT_DCustom7")]
        public DateTime? ACT_DCustom7 { get; set; }

        [DataMapping("ACT_DCustom8")]
        public DateTime? ACT_DCustom8 { get; set; }

        [DataMapping("ACT_DCustom9")]
        public DateTime? ACT_DCustom9 { get; set; }

        [DataMapping("ACT_DCustom10")]
        public DateTime? ACT_DCustom10 { get; set; }

        /// <summary>
        /// Calls base() first and then overwrites a few defaults. ACT_EMP_Rate, the string fields
        /// and ACT_AutoClockFinish are not touched and stay null.
        /// </summary>
        public ActivitiesDTO() : base()
        {
            // new char() is '\0' and new decimal() is 0m. After construction ACT_Rate.HasValue is
            // therefore true with value 0, and the three flag chars hold '\0' rather than null.
            char nullchar = new char();
            decimal nulldecimal = new decimal();

            this.ACT_Rate = nulldecimal;

            // Terminal code and pot start at 0 for the same reason: these nullable ints report a
            // value, not null, on a new instance.
            this.ACT_Terminal_Code = 0;

            this.ACT_Break = nullchar;

            this.ACT_Paid = nullchar;

            this.ACT_Offsite = nullchar;

            this.ACT_Pot = 0;
        }
    }
}
