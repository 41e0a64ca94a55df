/*
 * Declares the read-write contract for one record keyed by SCH_Code, with a description, a
 * DateTime? start and finish for each weekday, and a Char? open flag.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface ISchedulesDTO
    {
        string SCH_Code { get; set; }
        string SCH_Description { get; set; }
        /// <summary>
        /// Start and finish may each be null independently, and nothing here orders them.
        /// </summary>
        DateTime? SCH_Fri_Finish { get; set; }
        DateTime? SCH_Fri_Start { get; set; }
        DateTime? SCH_Mon_Finish { get; set; }
        DateTime? SCH_Mon_Start { get; set; }
        /// <summary>
        /// SCH_Open is Char?, so an unset flag is distinct from any character.
        /// </summary>
        Char? SCH_Open { get; set; }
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
    }
}
