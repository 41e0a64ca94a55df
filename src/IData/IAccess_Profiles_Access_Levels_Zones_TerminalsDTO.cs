/*
 * Flat row joining access level, schedule, zone and terminal codes and names with each weekday's
 * nullable start and finish, declared in alphabetical rather than weekday order.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IAccess_Profiles_Access_Levels_Zones_TerminalsDTO
    {
        /// <summary>
        /// Unlike the access level details grid row, this shape carries the access level and
        /// schedule codes but not the terminal's two zone fields.
        /// </summary>
        string ACS_Code { get; set; }
        string ACS_Name { get; set; }
        string SCH_Code { get; set; }
        string SCH_Description { get; set; }
        /// <summary>
        /// Weekday pairs run Fri, Mon, Sat, Sun, Thu, Tue, Wed with Finish before Start, so map
        /// them by name, not by position.
        /// </summary>
        Nullable<System.DateTime> SCH_Fri_Finish { get; set; }
        Nullable<System.DateTime> SCH_Fri_Start { get; set; }
        Nullable<System.DateTime> SCH_Mon_Finish { get; set; }
        Nullable<System.DateTime> SCH_Mon_Start { get; set; }
        /// <summary>
        /// Open is an optional one-character flag.
        /// </summary>
        Nullable<char> SCH_Open { get; set; }
        Nullable<System.DateTime> SCH_Sat_Finish { get; set; }
        Nullable<System.DateTime> SCH_Sat_Start { get; set; }
        Nullable<System.DateTime> SCH_Sun_Finish { get; set; }
        Nullable<System.DateTime> SCH_Sun_Start { get; set; }
        Nullable<System.DateTime> SCH_Thu_Finish { get; set; }
        Nullable<System.DateTime> SCH_Thu_Start { get; set; }
        Nullable<System.DateTime> SCH_Tue_Finish { get; set; }
        Nullable<System.DateTime> SCH_Tue_Start { get; set; }
        Nullable<System.DateTime> SCH_Wed_Finish { get; set; }
        Nullable<System.DateTime> SCH_Wed_Start { get; set; }
        string TER_Code { get; set; }
        string TER_Name { get; set; }
        string ZON_Code { get; set; }
        string ZON_Name { get; set; }
    }
}
