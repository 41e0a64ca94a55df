/*
 * Declares the read-write contract for one record keyed by an int STR_Code and tied to
 * STR_TRL_Code. It holds ten custom strings, duration, cycle, TCP and TRT strings, each paired
 * with an enforce flag.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface ISUBTRAININGLISTDTO
    {
        int STR_Code { get; set; }
        string STR_Custom1 { get; set; }
        string STR_Custom10 { get; set; }
        string STR_Custom2 { get; set; }
        string STR_Custom3 { get; set; }
        string STR_Custom4 { get; set; }
        string STR_Custom5 { get; set; }
        string STR_Custom6 { get; set; }
        string STR_Custom7 { get; set; }
        string STR_Custom8 { get; set; }
        string STR_Custom9 { get; set; }
        string STR_Duration { get; set; }
        /// <summary>
        /// Every enforce flag is a non-nullable Char, so it always holds a value.
        /// </summary>
        Char STR_Duration_Enforce { get; set; }
        string STR_Name { get; set; }
        /// <summary>
        /// STR_Superceded_STR_Code is int?, the same base type as STR_Code. Null means no value is
        /// set.
        /// </summary>
        int? STR_Superceded_STR_Code { get; set; }
        string STR_TCP_Code { get; set; }
        Char STR_TCP_Enforce { get; set; }
        string STR_Training_Cycle { get; set; }
        Char STR_Training_Cycle_Enforce { get; set; }
        int STR_TRL_Code { get; set; }
        string STR_TRT_Code { get; set; }
        Char STR_TRT_Enforce { get; set; }
    }
}
