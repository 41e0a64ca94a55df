/*
 * Holds one schedule with a nullable start and finish time for each weekday, an open flag and an
 * optional schedule link, each bound to a column by DataMapping. The constructor fills every field
 * except the description, so a new instance has concrete values rather than nulls before any data
 * is copied in. The same SCH_ columns also appear on Person_Access_Exceptions_SchedulesDTO.
 */
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data

{
    #region TerminalSchedulesDTO
    [Entity(typeof(TerminalSchedules))]
    public class TerminalSchedulesDTO : BaseKeyWrite<TerminalSchedulesDTO>, ITerminalSchedulesDTO
    {
        [DataMapping("SCH_Code")]
        public string SCH_Code { get; set; }
        [DataMapping("SCH_Description")]
        public string SCH_Description { get; set; }
        [DataMapping("SCH_Mon_Start")]
        public Nullable<DateTime> SCH_Mon_Start { get; set; }
        [DataMapping("SCH_Mon_Finish")]
        public Nullable<DateTime> SCH_Mon_Finish { get; set; }
        [DataMapping("SCH_Tue_Start")]
        public Nullable<DateTime> SCH_Tue_Start { get; set; }
        [DataMapping("SCH_Tue_Finish")]
        public Nullable<DateTime> SCH_Tue_Finish { get; set; }
        [DataMapping("SCH_Wed_Start")]
        public Nullable<DateTime> SCH_Wed_Start { get; set; }
        [DataMapping("SCH_Wed_Finish")]
        public Nullable<DateTime> SCH_Wed_Finish { get; set; }
        [DataMapping("SCH_Thu_Start")]
        public Nullable<DateTime> SCH_Thu_Start { get; set; }
        [DataMapping("SCH_Thu_Finish")]
        public Nullable<DateTime> SCH_Thu_Finish { get; set; }
        [DataMapping("SCH_Fri_Start")]
        public Nullable<DateTime> SCH_Fri_Start { get; set; }
        [DataMapping("SCH_Fri_Finish")]
        public Nullable<DateTime> SCH_Fri_Finish { get; set; }
        [DataMapping("SCH_Sat_Start")]
        public Nullable<DateTime> SCH_Sat_Start { get; set; }
        [DataMapping("SCH_Sat_Finish")]
        public Nullable<DateTime> SCH_Sat_Finish { get; set; }
        [DataMapping("SCH_Sun_Start")]
        public Nullable<DateTime> SCH_Sun_Start { get; set; }
        [DataMapping("SCH_Sun_Finish")]
        public Nullable<DateTime> SCH_Sun_Finish { get; set; }
        [DataMapping("SCH_Open")]
        public Nullable<char> SCH_Open { get; set; }
        /// <summary>
        /// The mapped column name is written "PAS_id" with a lowercase d, unlike the "PAS_Id"
        /// spellings used elsewhere, and it is passed to the mapping exactly as written.
        /// </summary>
        [DataMapping("PAS_id")]
        public Nullable<int> SCH_PAS_id { get; set; }

        /// <summary>
        /// Sets all fourteen day times to 1900-01-01 00:00:00, so every Nullable&lt;DateTime&gt;
        /// starts with a value instead of null. SCH_Code starts as "0", SCH_Open as '\0' and
        /// SCH_PAS_id as -1, while SCH_Description stays null.
        /// </summary>
        public TerminalSchedulesDTO()
        {
            // SCH_Open is set through this local, so the nullable flag holds the value '\0' rather
            // than null.
            char sce_Open = '\0';
            SCH_Code = "0";
            SCH_Mon_Start = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Mon_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Tue_Start = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Tue_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Wed_Start = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Wed_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Thu_Start = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Thu_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Fri_Start = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Fri_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Sat_Start = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Sat_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Sun_Start = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Sun_Finish = new DateTime(1900, 1, 1, 0, 0, 0);
            SCH_Open = sce_Open;
            SCH_PAS_id = -1;
        }
    }
    #endregion TerminalSchedulesDTO

}
