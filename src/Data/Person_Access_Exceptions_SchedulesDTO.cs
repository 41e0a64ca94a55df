/*
 * Extends the access-exception row with columns drawn from other tables, so one object can carry a
 * person's exception together with its person, schedule, terminal, zone and access-level details.
 * It inherits every PAE_ property and its mappings from Person_Access_ExceptionsDTO and keeps the
 * same table and key. Each added property names its source table as the second DataMapping
 * argument. The values come only from whatever query fills the object; none are derived here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// The table mapping matches the base class, so this type and its parent name the same primary
    /// table, and the other tables reach it only through the per-property source names below.
    /// </summary>
    [TableMapping("Person_Access_Exceptions")]
    [Entity(typeof(Person_Access_Exceptions_Schedules))]
    public class Person_Access_Exceptions_SchedulesDTO : Person_Access_ExceptionsDTO,IPerson_Access_Exceptions_SchedulesDTO
    {
        #region Person Table
        /// <summary>
        /// These person columns sit beside the inherited PAE_PER_Id, which holds the linked
        /// person's id on the exception row itself.
        /// </summary>
        [DataMapping("PER_Id", "Person")]
        public int PER_Id { get; set; }
        [DataMapping("PER_PET_Id", "Person")]
        public int PER_PET_Id { get; set; }
        [DataMapping("PER_ClockNumber", "Person")]
        public int PER_ClockNumber { get; set; }
        #endregion Person Table
        #region Person_Access_Schedules Table
        /// <summary>
        /// Each weekday has a nullable start and finish pair, so a day with no window can stay null
        /// instead of holding a fabricated time.
        /// </summary>
        [DataMapping("PAS_Id", "Person_Access_Schedules")]
        public int PAS_Id { get; set; }
        [DataMapping("PAS_Mon_Start", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Mon_Start { get; set; }
        [DataMapping("PAS_Mon_Finish", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Mon_Finish { get; set; }
        [DataMapping("PAS_Tue_Start", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Tue_Start { get; set; }
        [DataMapping("PAS_Tue_Finish", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Tue_Finish { get; set; }
        [DataMapping("PAS_Wed_Start", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Wed_Start { get; set; }
        [DataMapping("PAS_Wed_Finish", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Wed_Finish { get; set; }
        [DataMapping("PAS_Thu_Start", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Thu_Start { get; set; }
        [DataMapping("PAS_Thu_Finish", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Thu_Finish { get; set; }
        [DataMapping("PAS_Fri_Start", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Fri_Start { get; set; }
        [DataMapping("PAS_Fri_Finish", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Fri_Finish { get; set; }
        [DataMapping("PAS_Sat_Start", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Sat_Start { get; set; }
        [DataMapping("PAS_Sat_Finish", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Sat_Finish { get; set; }
        [DataMapping("PAS_Sun_Start", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Sun_Start { get; set; }
        [DataMapping("PAS_Sun_Finish", "Person_Access_Schedules")]
        public Nullable<DateTime> PAS_Sun_Finish { get; set; }
        /// <summary>
        /// PAS_Open and SCH_Open are nullable chars, so a missing flag reads as null and not as
        /// '\0'.
        /// </summary>
        [DataMapping("PAS_Open", "Person_Access_Schedules")]
        public Nullable<char> PAS_Open { get; set; }
        #endregion Person_Access_Schedules Table
        #region Schedules Table
        /// <summary>
        /// The Schedules block repeats the same weekday layout as the Person_Access_Schedules
        /// block, plus a code and a description.
        /// </summary>
        [DataMapping("SCH_Code", "Schedules")]
        public string SCH_Code { get; set; }
        [DataMapping("SCH_Description", "Schedules")]
        public string SCH_Description { get; set; }
        [DataMapping("SCH_Mon_Start", "Schedules")]
        public Nullable<DateTime> SCH_Mon_Start { get; set; }
        [DataMapping("SCH_Mon_Finish", "Schedules")]
        public Nullable<DateTime> SCH_Mon_Finish { get; set; }
        [DataMapping("SCH_Tue_Start", "Schedules")]
        public Nullable<DateTime> SCH_Tue_Start { get; set; }
        [DataMapping("SCH_Tue_Finish", "Schedules")]
        public Nullable<DateTime> SCH_Tue_Finish { get; set; }
        [DataMapping("SCH_Wed_Start", "Schedules")]
        public Nullable<DateTime> SCH_Wed_Start { get; set; }
        [DataMapping("SCH_Wed_Finish", "Schedules")]
        public Nullable<DateTime> SCH_Wed_Finish { get; set; }
        [DataMapping("SCH_Thu_Start", "Schedules")]
        public Nullable<DateTime> SCH_Thu_Start { get; set; }
        [DataMapping("SCH_Thu_Finish", "Schedules")]
        public Nullable<DateTime> SCH_Thu_Finish { get; set; }
        [DataMapping("SCH_Fri_Start", "Schedules")]
        public Nullable<DateTime> SCH_Fri_Start { get; set; }
        [DataMapping("SCH_Fri_Finish", "Schedules")]
        public Nullable<DateTime> SCH_Fri_Finish { get; set; }
        [DataMapping("SCH_Sat_Start", "Schedules")]
        public Nullable<DateTime> SCH_Sat_Start { get; set; }
        [DataMapping("SCH_Sat_Finish", "Schedules")]
        public Nullable<DateTime> SCH_Sat_Finish { get; set; }
        [DataMapping("SCH_Sun_Start", "Schedules")]
        public Nullable<DateTime> SCH_Sun_Start { get; set; }
        [DataMapping("SCH_Sun_Finish", "Schedules")]
        public Nullable<DateTime> SCH_Sun_Finish { get; set; }
        [DataMapping("SCH_Open", "Schedules")]
        public Nullable<char> SCH_Open { get; set; }
        #endregion Schedules Table
        #region Terminals Table
        [DataMapping("TER_Name", "Terminals")]
        public string TER_Name { get; set; }
        #endregion Terminals Table
        #region Zone Table
        [DataMapping("ZON_Name", "Zones")]
        public string ZON_Name { get; set; }
        #endregion Zone Table
        #region Accesslevels Table
        /// <summary>
        /// The source table string "Access Levels" contains a space and is passed exactly as
        /// written, so any change has to match the table name the mapping resolves.
        /// </summary>
        [DataMapping("ACS_Name", "Access Levels")]
        public string ACS_Name { get; set; }
        #endregion Accesslevels Table

        public Person_Access_Exceptions_SchedulesDTO()
            : base()
        {
        }
        /// <summary>
        /// Builds an entry from an access-level, zone and terminal code after the parameterless
        /// constructor has run. Every other field keeps its default value: 0 for the ints, '\0' for
        /// the chars and null for the dates, strings and nullables.
        /// </summary>
        public Person_Access_Exceptions_SchedulesDTO(
            string acsCode,
            string zonCode,
            string terCode
        )
            : this()
        {
            // Setting PAE_Id to 0 gives it the same value a new int already has, so the entry
            // carries no existing row's key.
            this.PAE_Id = 0;
            this.PAE_ACS_Code = acsCode;
            this.PAE_ZON_Code = zonCode;
            this.PAE_TER_Code = terCode;
        }
    }
}
