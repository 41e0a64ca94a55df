/*
 * Declares one flattened row that joins four groups of members. The PER_ ints have the same names
 * and types as IPersonDTO. The PAS_ members match IPerson_Access_SchedulesDTO, and the SCH_
 * members match ISchedulesDTO. Terminal, zone and ACS names are carried as plain strings. Because
 * each group matches its own contract, code can fill or split such a row by name without
 * conversion.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface IPerson_Access_Exceptions_SchedulesDTO
    {
        /// <summary>
        /// The PAS_ members are declared here in a different order from
        /// IPerson_Access_SchedulesDTO. Declaration order has no effect on an interface, so only
        /// the names and types must match.
        /// </summary>
        DateTime? PAS_Fri_Finish { get; set; }
        DateTime? PAS_Fri_Start { get; set; }
        int PAS_Id { get; set; }
        DateTime? PAS_Mon_Finish { get; set; }
        DateTime? PAS_Mon_Start { get; set; }
        Char? PAS_Open { get; set; }
        DateTime? PAS_Sat_Finish { get; set; }
        DateTime? PAS_Sat_Start { get; set; }
        DateTime? PAS_Sun_Finish { get; set; }
        DateTime? PAS_Sun_Start { get; set; }
        DateTime? PAS_Thu_Finish { get; set; }
        DateTime? PAS_Thu_Start { get; set; }
        DateTime? PAS_Tue_Finish { get; set; }
        DateTime? PAS_Tue_Start { get; set; }
        DateTime? PAS_Wed_Finish { get; set; }
        DateTime? PAS_Wed_Start { get; set; }
        int PER_ClockNumber { get; set; }
        int PER_Id { get; set; }
        int PER_PET_Id { get; set; }
        string SCH_Code { get; set; }
        string SCH_Description { get; set; }
        /// <summary>
        /// The SCH_ day pairs have the same DateTime? shape as the PAS_ pairs, so both sets can be
        /// read day by day with the same logic.
        /// </summary>
        DateTime? SCH_Mon_Start { get; set; }
        DateTime? SCH_Mon_Finish { get; set; }
        DateTime? SCH_Tue_Start { get; set; }
        DateTime? SCH_Tue_Finish { get; set; }
        DateTime? SCH_Wed_Start { get; set; }
        DateTime? SCH_Wed_Finish { get; set; }
        DateTime? SCH_Thu_Start { get; set; }
        DateTime? SCH_Thu_Finish { get; set; }
        DateTime? SCH_Fri_Start { get; set; }
        DateTime? SCH_Fri_Finish { get; set; }
        DateTime? SCH_Sat_Start { get; set; }
        DateTime? SCH_Sat_Finish { get; set; }
        DateTime? SCH_Sun_Start { get; set; }
        DateTime? SCH_Sun_Finish { get; set; }
        Char? SCH_Open { get; set; }
        /// <summary>
        /// These three strings are display names only. No id or code for the terminal, zone or
        /// access entry is carried.
        /// </summary>
        string TER_Name { get; set; }
        string ZON_Name { get; set; }
        string ACS_Name { get; set; }
    }
}
