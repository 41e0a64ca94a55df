/*
 * Contract for a clock number's shift sets: a fetch over a date range and a collision check for
 * one day.
 */
using iTimeBusinessLayer.Business.SelfService.Rotas;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.Rotas
{
    public interface IShiftSetsRepository
    {
        /// <summary>
        /// New shift codes can be passed as any IEnumerable&lt;string&gt;; an existing ShiftSets
        /// list may be passed as well, and it defaults to null.
        /// </summary>
        List<ShiftSets> CollisionsForClockNumberOnDay(int clockNo, DateTime shiftDay, IEnumerable<string> newShiftCodesForDay, List<ShiftSets> shiftSet = null);

        List<ShiftSets> FromClockNumberForDates(int ClockNo, DateTime StartDate, DateTime FinishDate);
    }
}
