/*
 * Holds one scheduled-report row together with its saved-report details and its fire-group link,
 * extending ScheduledReportsDTO. Properties are tagged with three table names: Scheduled Reports,
 * Saved Report Id and FireGroup_ScheduledReports, and every one is marked to be written back. The
 * class-level mapping names only Scheduled Reports.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;
    
    [TableMapping("Scheduled Reports", null, null)]
    [Entity(typeof(FireGroup_ScheduledReportsSaved))]
    public class FireGroup_ScheduledReportsSavedDTO : ScheduledReportsDTO, IFireGroup_ScheduledReportsSavedDTO
    {
        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public int SCD_Id { get; set; }

        /// <summary>
        /// SCD_Email, SCD_Print and SCD_File are nullable, so each can be true, false or unset, and
        /// code reading them must handle null separately from false.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public bool? SCD_Email { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public bool? SCD_Print { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public bool? SCD_File { get; set; }

        /// <summary>
        /// The time is kept as a string, not a DateTime, so no parsing or range check happens at
        /// this level.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public string SCD_Time { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public string SCD_To { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public string SCD_FileType { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public string SCD_Filename { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Scheduled Reports")]
        public string SCD_Printer { get; set; }

        /// <summary>
        /// The SRP_ properties are tagged with the Saved Report Id table, not the class-level
        /// table.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "Saved Report Id")]
        public int SRP_Id { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Saved Report Id")]
        public string SRP_Description { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "Saved Report Id")]
        public string SRP_Reportname { get; set; }

        /// <summary>
        /// The FGSR_ properties belong to FireGroup_ScheduledReports. They are plain ints, so they
        /// cannot hold null, and a value that is never set stays at 0.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_ScheduledReports")]
        public int FGSR_Id { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_ScheduledReports")]
        public int FGSR_FGD_Id { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_ScheduledReports")]
        public int FGSR_SCD_Id { get; set; }
    }
}
