/*
 * Declares the read-write contract for one row keyed by a clock number, a ROT_Code and a
 * non-nullable StartDate. It also carries five Char? option flags and an int RC_Processed.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface IRotaChangeDTO
    {
        int EMP_Clocknumber { get; set; }
        /// <summary>
        /// These five flags are Char?, so each may be unset as well as holding a character.
        /// </summary>
        Char? RCS_AllowNegative { get; set; }
        Char? RCS_AutoAdjust { get; set; }
        Char? RCS_IgnoreContracted { get; set; }
        Char? RCS_RaiseAnomaly { get; set; }
        Char? RCS_ReAllocate { get; set; }
        int RC_Processed { get; set; }
        string ROT_Code { get; set; }
        DateTime StartDate { get; set; }
    }
}
