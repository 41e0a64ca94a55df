/*
 * Read-write contract for an int PAS_Id with a DateTime? start and finish for each weekday and a
 * Char? open flag.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface IPerson_Access_SchedulesDTO
    {
        int PAS_Id { get; set; }
        /// <summary>
        /// Start and finish may each be null independently, and nothing here requires start to
        /// precede finish.
        /// </summary>
        DateTime? PAS_Mon_Start { get; set; }
        DateTime? PAS_Mon_Finish { get; set; }
        DateTime? PAS_Tue_Start { get; set; }
        DateTime? PAS_Tue_Finish { get; set; }
        DateTime? PAS_Wed_Start { get; set; }
        DateTime? PAS_Wed_Finish { get; set; }
        DateTime? PAS_Thu_Start { get; set; }
        DateTime? PAS_Thu_Finish { get; set; }
        DateTime? PAS_Fri_Start { get; set; }
        DateTime? PAS_Fri_Finish { get; set; }
        DateTime? PAS_Sat_Start { get; set; }
        DateTime? PAS_Sat_Finish { get; set; }
        DateTime? PAS_Sun_Start { get; set; }
        DateTime? PAS_Sun_Finish { get; set; }
        /// <summary>
        /// PAS_Open is Char?, so an unset flag is distinguishable from any character value.
        /// </summary>
        Char? PAS_Open { get; set; }
    }
}
