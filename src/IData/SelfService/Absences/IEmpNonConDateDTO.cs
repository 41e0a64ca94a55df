/*
 * Declares an internal row of clock number, shift date and a DateType string.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Absences
{
    interface IEmpNonConDateDTO
    {
        int ClockNo { get; set; }
        DateTime ShiftDate { get; set; }
        string DateType { get; set; }
    }
}
