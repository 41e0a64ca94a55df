/*
 * Extends AccessLevelDetailsDTO with columns attributed to the Terminals, Zones and Schedules
 * tables. It keeps the same Access Level Details table mapping and links to AccessLevelDetailsGrid
 * through the Entity attribute. Through inheritance it carries every ALD_ column of the base
 * class. Its own properties add terminal, zone and per-weekday schedule fields, and none of them
 * are set by its constructor.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using System;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Access Level Details")]
    [Entity(typeof(AccessLevelDetailsGrid))]
    public class AccessLevelDetailsGridDTO : AccessLevelDetailsDTO, IAccessLevelDetailsDTO, IAccessLevelDetailsGridDTO
    {
        /// <summary>
        /// These properties use the four-argument DataMapping form, whose last argument names a
        /// table other than Access Level Details, here "Terminals". The base class's properties
        /// pass no such name.
        /// </summary>
        [DataMapping("TER_Code", true, false, "Terminals")]
        public string TER_Code { get; set; }
        
        [DataMapping("TER_Name", true, false, "Terminals")]
        public string TER_Name { get; set; }
        
        [DataMapping("TER_ZON_Code1", true, false, "Terminals")]
        public string TER_ZON_Code1 { get; set; }
        
        /// <summary>
        /// TER_ZON_Code1_Name and TER_ZON_Code2_Name use the two-argument form with no table name,
        /// unlike the terminal columns on either side of them.
        /// </summary>
        [DataMapping("TER_ZON_Code1_Name", true)]
        public string TER_ZON_Code1_Name { get; set; }
        
        [DataMapping("TER_ZON_Code2", true, false, "Terminals")]
        public string TER_ZON_Code2 { get; set; }
        
        [DataMapping("TER_ZON_Code2_Name", true)]
        public string TER_ZON_Code2_Name { get; set; }
        
        /// <summary>
        /// The zone and schedule properties follow the same four-argument pattern, with "Zones" and
        /// "Schedules" as the table names.
        /// </summary>
        [DataMapping("ZON_Code", true, false, "Zones")]
        public string ZON_Code { get; set; }
        
        [DataMapping("ZON_Name", true, false, "Zones")]
        public string ZON_Name { get; set; }
        
        /// <summary>
        /// The schedule columns give a nullable start and finish DateTime for each weekday from
        /// Monday to Sunday, and each of them can be null on its own.
        /// </summary>
        [DataMapping("SCH_Description", true, false, "Schedules")]
        public string SCH_Description { get; set; }
        
        [DataMapping("SCH_Mon_Start", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Mon_Start { get; set; }
        
        [DataMapping("SCH_Mon_Finish", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Mon_Finish { get; set; }
        
        [DataMapping("SCH_Tue_Start", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Tue_Start { get; set; }
        
        [DataMapping("SCH_Tue_Finish", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Tue_Finish { get; set; }
        
        [DataMapping("SCH_Wed_Start", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Wed_Start { get; set; }
        
        [DataMapping("SCH_Wed_Finish", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Wed_Finish { get; set; }
        
        [DataMapping("SCH_Thu_Start", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Thu_Start { get; set; }
        
        [DataMapping("SCH_Thu_Finish", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Thu_Finish { get; set; }
        
        [DataMapping("SCH_Fri_Start", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Fri_Start { get; set; }
        
        [DataMapping("SCH_Fri_Finish", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Fri_Finish { get; set; }
        
        [DataMapping("SCH_Sat_Start", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Sat_Start { get; set; }
        
        [DataMapping("SCH_Sat_Finish", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Sat_Finish { get; set; }
        
        [DataMapping("SCH_Sun_Start", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Sun_Start { get; set; }
        
        [DataMapping("SCH_Sun_Finish", true, false, "Schedules")]
        public Nullable<DateTime> SCH_Sun_Finish { get; set; }
        
        [DataMapping("SCH_Open", true, false, "Schedules")]
        public Nullable<char> SCH_Open { get; set; }
        
        /// <summary>
        /// The parameterless base constructor sets nothing, so ALD_ACS_Code and every added
        /// property start null, and the int columns start at 0.
        /// </summary>
        public AccessLevelDetailsGridDTO() : base()
        {
        }
    }
}
