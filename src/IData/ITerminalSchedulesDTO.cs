/*
 * Declares read-write schedule properties: a start and a finish DateTime? for each day of the
 * week, a char? SCH_Open and a nullable SCH_PAS_id. Any day's start or finish can be null, so
 * readers must check each value before using a day.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ITerminalSchedulesDTO
    {
        string SCH_Code { get; set; }
        string SCH_Description { get; set; }
        DateTime? SCH_Fri_Finish { get; set; }
        DateTime? SCH_Fri_Start { get; set; }
        DateTime? SCH_Mon_Finish { get; set; }
        DateTime? SCH_Mon_Start { get; set; }
        char? SCH_Open { get; set; }
        DateTime? SCH_Sat_Finish { get; set; }
        DateTime? SCH_Sat_Start { get; set; }
        DateTime? SCH_Sun_Finish { get; set; }
        DateTime? SCH_Sun_Start { get; set; }
        DateTime? SCH_Thu_Finish { get; set; }
        DateTime? SCH_Thu_Start { get; set; }
        DateTime? SCH_Tue_Finish { get; set; }
        DateTime? SCH_Tue_Start { get; set; }
        DateTime? SCH_Wed_Finish { get; set; }
        DateTime? SCH_Wed_Start { get; set; }
        /// <summary>
        /// SCH_PAS_id ends in a lower-case d, so name-based lookups must match that spelling
        /// exactly.
        /// </summary>
        int? SCH_PAS_id { get; set; }
    }
}
