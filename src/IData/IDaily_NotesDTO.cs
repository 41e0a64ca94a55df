/*
 * Describes one daily note for a clock number and shift date. It records its origin, user,
 * creation time and detail text under an int id.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDaily_NotesDTO
    {
        int DNO_Id { get; set; }

        int DNO_Clock_No { get; set; }

        DateTime DNO_Shift_Date { get; set; }

        string DNO_WKD_Code { get; set; }

        string DNO_SIT_Code { get; set; }

        string DNO_Origin { get; set; }

        string DNO_Origin_Type { get; set; }

        /// <summary>
        /// Origin id and note type id are nullable, so a note may carry neither.
        /// </summary>
        int? DNO_Origin_Id { get; set; }

        int? DNO_NTY_Id { get; set; }

        string DNO_Username { get; set; }

        DateTime DNO_Created { get; set; }

        string DNO_Detail { get; set; }
    }
}
