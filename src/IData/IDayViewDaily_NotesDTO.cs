/*
 * A day-view note row with the note's id, code, origin, user, creation time and detail.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDayViewDaily_NotesDTO
    {
        int DNO_Id { get; set; }
        string DNO_WKD_Code { get; set; }
        string DNO_Origin { get; set; }
        string DNO_Origin_Type { get; set; }
        string DNO_Username { get; set; }
        DateTime DNO_Created { get; set; }
        string DNO_Detail { get; set; }
        /// <summary>
        /// In place of the site code and note type id held in IDaily_NotesDTO, this row carries
        /// their description strings.
        /// </summary>
        string SIT_Description { get; set; }
        string NTY_Description { get; set; }

    }
}
