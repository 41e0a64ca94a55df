/*
 * Per-date record for a clock number whose Was_Rescheduled value is an integer, not a bool.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Rotas
{
    public interface IEmployeeRescheduledShiftDTO
    {
        int ClockNo { get; set; }
        DateTime ShiftDate { get; set; }
        int Was_Rescheduled { get; set; }

    }
}
