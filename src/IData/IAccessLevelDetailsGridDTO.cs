/*
 * Flat grid row joining terminal, zone and schedule data: a terminal with two zone codes and their
 * names, a zone, and a schedule with start and finish for each weekday.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Access Level Details Grid DTO
    /// </summary>
    public interface IAccessLevelDetailsGridDTO
    {
        string TER_Code { get; set; }
        string TER_Name { get; set; }
        /// <summary>
        /// Each of the terminal's two zone codes comes with its name, so showing them needs no
        /// further lookup.
        /// </summary>
        string TER_ZON_Code1 { get; set; }
        string TER_ZON_Code1_Name { get; set; }
        string TER_ZON_Code2 { get; set; }
        string TER_ZON_Code2_Name { get; set; }
        string ZON_Code { get; set; }
        string ZON_Name { get; set; }
        string SCH_Description { get; set; }
        /// <summary>
        /// Each weekday has a nullable start and finish DateTime, declared Monday to Sunday, and
        /// either may be empty.
        /// </summary>
        Nullable<System.DateTime> SCH_Mon_Start { get; set; }
        Nullable<System.DateTime> SCH_Mon_Finish { get; set; }
        Nullable<System.DateTime> SCH_Tue_Start { get; set; }
        Nullable<System.DateTime> SCH_Tue_Finish { get; set; }
        Nullable<System.DateTime> SCH_Wed_Start { get; set; }
        Nullable<System.DateTime> SCH_Wed_Finish { get; set; }
        Nullable<System.DateTime> SCH_Thu_Start { get; set; }
        Nullable<System.DateTime> SCH_Thu_Finish { get; set; }
        Nullable<System.DateTime> SCH_Fri_Start { get; set; }
        Nullable<System.DateTime> SCH_Fri_Finish { get; set; }
        Nullable<System.DateTime> SCH_Sat_Start { get; set; }
        Nullable<System.DateTime> SCH_Sat_Finish { get; set; }
        Nullable<System.DateTime> SCH_Sun_Start { get; set; }
        Nullable<System.DateTime> SCH_Sun_Finish { get; set; }
        /// <summary>
        /// Open is an optional one-character flag.
        /// </summary>
        Nullable<char> SCH_Open { get; set; }
    }
}
