/*
 * Declares a required integer DON_Id plus a nullable clock number and shift date.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDoctorsNoteDTO
    {
        int? DON_Clock_No { get; set; }
        int DON_Id { get; set; }
        DateTime? DON_Shift_Date { get; set; }
    }
}
