/*
 * Settable record naming one employee against a shift code and shift name on a given date, with
 * two email address fields.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
    public interface IShiftSetEmpCheckDTO
    {
        int EMP_ClockNumber { get; set; }
        string EMP_ForeName { get; set; }
        string EMP_SurName { get; set; }
        string Shift_Code { get; set; }
        string Shift_Name { get; set; }
        DateTime Date { get; set; }
        string EMP_Email { get; set; }
        string EMP_Email2 { get; set; }
    }
}
