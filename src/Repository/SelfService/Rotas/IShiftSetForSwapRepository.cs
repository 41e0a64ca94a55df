/*
 * Contract that returns ShiftSetForSwap rows for one clock number between a start date and a
 * finish date.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Rotas;

namespace iTimeBusinessLayer.Repository.SelfService.Rotas
{
    public interface IShiftSetForSwapRepository
    {
        List<ShiftSetForSwap> FromClockNumberForDates(int ClockNo, DateTime StartDate, DateTime FinishDate);
    }
}
