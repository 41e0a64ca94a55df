using System;
using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region VIEW - ACCESS_PROFILES_ACCESS_LEVELS_ZONES_TERMINALS

    /// <summary>
    /// This class is used to manipulate the data in ACCESS_PROFILES_ACCESS_LEVELS_ZONES_TERMINALS view
    /// </summary>
    [TableMapping("Access_Profiles")]
    [Entity(typeof(Access_Profiles_Access_Levels_Zones_Terminals))]
    public class Access_Profiles_Access_Levels_Zones_TerminalsDTO : AccessProfiles, IAccess_Profiles_Access_Levels_Zones_TerminalsDTO
    {
        /// <summary>
        /// Gets or sets Access Profile Level Active
        /// </summary>
        [DataMapping("APL_Active", true, false, "Access_Profile_Levels")]
        public char	APL_Active {get;set;}

        /// <summary>
        /// Gets or sets Access Access Level Code
        /// </summary>
        [DataMapping("ACS_Code", true, false, "Access Levels")]
        public String ACS_Code { get; set; }

        /// <summary>
        /// Gets or sets Access Level Name
        /// </summary>
        [DataMapping("ACS_Name", true, false, "Access Levels")]
        public String ACS_Name { get; set; }

        /// <summary>
        /// Gets or sets Access Level Details Code
        /// </summary>
        [DataMapping("ALD_Code", true, false, "Access Level Details")]
        public int ALD_Code { get; set; }

        /// <summary>
        /// Gets or sets Access Level Details Level Code
        /// </summary>
        [DataMapping("ALD_ACS_Code", true, false, "Access Level Details")]
        public String ALD_ACS_Code { get; set; }

        /// <summary>
        /// Gets or sets Zone Code
        /// </summary>
        [DataMapping("ZON_Code", true, false, "Zones")]
        public String ZON_Code { get; set; }

        /// <summary>
        /// Gets or sets Zone Name
        /// </summary>
        [DataMapping("ZON_Name", true, false, "Zones")]
        public String ZON_Name { get; set; }

        /// <summary>
        /// Gets or sets Terminal Code
        /// </summary>
        [DataMapping("TER_Code", true, false, "Terminals")]
        public String TER_Code { get; set; }

        /// <summary>
        /// Gets or sets Terminal Name
        /// </summary>
        [DataMapping("TER_Name", true, false, "Terminals")]
        public String TER_Name { get; set; }

        /// <summary>
        /// Gets or sets Schedule Code
        /// </summary>
        [DataMapping("SCH_Code", true, false, "Schedules")]
        public String SCH_Code { get; set; }

        /// <summary>
        /// Gets or sets Schedule Description
        /// </summary>
        [DataMapping("SCH_Description", true, false, "Schedules")]
        public String SCH_Description { get; set; }

        /// <summary>
        /// Gets or sets Schedule Monday Start Time
        /// </summary>
        [DataMapping("SCH_Mon_Start", true, false, "Schedules")]
        public DateTime? SCH_Mon_Start { get; set; }

        /// <summary>
        /// Gets or sets Schedule Monday Finish Time
        /// </summary>
        [DataMapping("SCH_Mon_Finish", true, false, "Schedules")]
        public DateTime? SCH_Mon_Finish { get; set; }

        /// <summary>
        /// Gets or sets Schedule Tuesday Start Time
        /// </summary>
        [DataMapping("SCH_Tue_Start", true, false, "Schedules")]
        public DateTime? SCH_Tue_Start { get; set; }

        /// <summary>
        /// Gets or sets Schedule Tuesday Finish Time
        /// </summary>
        [DataMapping("SCH_Tue_Finish", true, false, "Schedules")]
        public DateTime? SCH_Tue_Finish { get; set; }

        /// <summary>
        /// Gets or sets Schedule Wednesday Start Time
        /// </summary>
        [DataMapping("SCH_Wed_Start", true, false, "Schedules")]
        public DateTime? SCH_Wed_Start { get; set; }

        /// <summary>
        /// Gets or sets Schedule Wednesday Finish Time
        /// </summary>
        [DataMapping("SCH_Wed_Finish", true, false, "Schedules")]
        public DateTime? SCH_Wed_Finish { get; set; }

        /// <summary>
        /// Gets or sets Schedule Thursday Start Time
        /// </summary>
        [DataMapping("SCH_Thu_Start", true, false, "Schedules")]
        public DateTime? SCH_Thu_Start { get; set; }

        /// <summary>
        /// Gets or sets Schedule Thursday Finish Time
        /// </summary>
        [DataMapping("SCH_Thu_Finish", true, false, "Schedules")]
        public DateTime? SCH_Thu_Finish { get; set; }

        /// <summary>
        /// Gets or sets Schedule Friday Start Time
        /// </summary>
        [DataMapping("SCH_Fri_Start", true, false, "Schedules")]
        public DateTime? SCH_Fri_Start { get; set; }

        /// <summary>
        /// Gets or sets Schedule Friday Finish Time
        /// </summary>
        [DataMapping("SCH_Fri_Finish", true, false, "Schedules")]
        public DateTime? SCH_Fri_Finish { get; set; }

        /// <summary>
        /// Gets or sets Schedule Saturday Start Time
        /// </summary>
        [DataMapping("SCH_Sat_Start", true, false, "Schedules")]
        public DateTime? SCH_Sat_Start { get; set; }

        /// <summary>
        /// Gets or sets Schedule Saturday Finish Time
        /// </summary>
        [DataMapping("SCH_Sat_Finish", true, false, "Schedules")]
        public DateTime? SCH_Sat_Finish { get; set; }

        /// <summary>
        /// Gets or sets Schedule Sunday Start Time
        /// </summary>
        [DataMapping("SCH_Sun_Start", true, false, "Schedules")]
        public DateTime? SCH_Sun_Start { get; set; }

        /// <summary>
        /// Gets or sets Schedule Sunday Finish Time
        /// </summary>
        [DataMapping("SCH_Sun_Finish", true, false, "Schedules")]
        public DateTime? SCH_Sun_Finish { get; set; }

        /// <summary>
        /// Gets or sets if the schedule is open
        /// </summary>
        [DataMapping("SCH_Open", true, false, "Schedules")]
        public char? SCH_Open { get; set; }
    }
    #endregion
}
