/*
 * Describes one FireGroup_Reports row extended with a saved-report description, tagging each
 * property with its source table and whether it is written back.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("FireGroup_Reports", null, null)]
    [Entity(typeof(FireGroup_ReportsSaved))]
    public class FireGroup_ReportsSavedDTO : FireGroup_ReportsDTO, IFireGroup_ReportsSavedDTO
    {
        /// <summary>
        /// The only property in this class flagged WriteToDatabase = false, unlike every other
        /// property here.
        /// </summary>
        [DataMapping(WriteToDatabase = false, DbTableName = "FireGroup_Reports")]
        public int FGR_ID { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Reports")]
        public int FGR_FGD_Id { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Reports")]
        public int FGR_SRP_Id { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Reports")]
        public char? FGR_Output_Type { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Reports")]
        public string FGR_Output_Address { get; set; }

        [DataMapping(WriteToDatabase = true, DbTableName = "FireGroup_Reports")]
        public string FGR_Output_Email { get; set; }

        /// <summary>
        /// Tagged with the table name Saved Report Id, not FireGroup_Reports, so this value is
        /// described as coming from a second table.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "Saved Report Id")]
        public string SRP_Description { get; set; }

    }
}
