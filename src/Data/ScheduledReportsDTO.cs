/*
 * Row type for the "Scheduled Reports" table, keyed on SCD_Id. It holds output flags for email,
 * print and file, a time, one flag for each weekday, mail fields, day, repeat and start settings,
 * and file and printer targets. Apart from the key, every column is nullable or a string, and no
 * constructor sets defaults, so on a fresh instance each of them is null.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Scheduled Reports", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.ScheduledReports))]
    
    public class ScheduledReportsDTO : welrobex.Common.Data.BaseObject<ScheduledReportsDTO>
    {
        #region Properties
        [DataMapping("SCD_Id", false)]
        [TableUniqueKey]
        public int SCD_Id { get; set; }

        /// <summary>
        /// This is a nullable id column, and the class does not check it against any SRP_Id.
        /// </summary>
        [DataMapping("SCD_SRP_Id")]
        public int? SCD_SRP_Id { get; set; }

        /// <summary>
        /// The output flags are bool?, so readers must handle null apart from false: SCD_Email ==
        /// true is false both when the value is null and when it is false.
        /// </summary>
        [DataMapping("SCD_Email")]
        public bool? SCD_Email { get; set; }

        [DataMapping("SCD_Print")]
        public bool? SCD_Print { get; set; }

        [DataMapping("SCD_File")]
        public bool? SCD_File { get; set; }

        /// <summary>
        /// The time is kept as a string rather than a TimeSpan, so its format is whatever the
        /// column holds.
        /// </summary>
        [DataMapping("SCD_Time")]
        public String SCD_Time { get; set; }

        /// <summary>
        /// Each weekday has its own nullable flag rather than sharing one combined value.
        /// </summary>
        [DataMapping("SCD_Mon")]
        public bool? SCD_Mon { get; set; }

        [DataMapping("SCD_Tue")]
        public bool? SCD_Tue { get; set; }

        [DataMapping("SCD_Wed")]
        public bool? SCD_Wed { get; set; }

        [DataMapping("SCD_Thu")]
        public bool? SCD_Thu { get; set; }

        [DataMapping("SCD_Fri")]
        public bool? SCD_Fri { get; set; }

        [DataMapping("SCD_Sat")]
        public bool? SCD_Sat { get; set; }

        [DataMapping("SCD_Sun")]
        public bool? SCD_Sun { get; set; }

        [DataMapping("SCD_Disable")]
        public bool? SCD_Disable { get; set; }

        [DataMapping("SCD_From")]
        public String SCD_From { get; set; }

        [DataMapping("SCD_To")]
        public String SCD_To { get; set; }

        [DataMapping("SCD_Subject")]
        public String SCD_Subject { get; set; }

        [DataMapping("SCD_Body")]
        public String SCD_Body { get; set; }

        [DataMapping("SCD_Day")]
        public int? SCD_Day { get; set; }

        [DataMapping("SCD_Days")]
        public int? SCD_Days { get; set; }

        [DataMapping("SCD_Repeat")]
        public String SCD_Repeat { get; set; }

        [DataMapping("SCD_StartDate")]
        public DateTime? SCD_StartDate { get; set; }

        [DataMapping("SCD_FileType")]
        public String SCD_FileType { get; set; }

        [DataMapping("SCD_Filename")]
        public String SCD_Filename { get; set; }

        [DataMapping("SCD_Printer")]
        public String SCD_Printer { get; set; }

        #endregion
    }
}
