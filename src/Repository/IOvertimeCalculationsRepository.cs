/*
 * Declares overtime calculation entry points per clock number, shift date and shift code: daily,
 * overtime and shift calculations, deleting apportioned overtime across a date range, and
 * contracted minutes as doubles.
 */
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface IOvertimeCalculationsRepository
    {
        void CalculateDaily(int ClockNumber, DateTime ShiftDate, string ShiftCode);
        void CalculateOvertime(int ClockNumber, DateTime ShiftDate, string ShiftCode);
        void CalculateShift(int ClockNumber, DateTime ShiftDate, string ShiftCode);
        void deleteApportionedOT(int p_clockno, DateTime p_DateFrom, DateTime p_DateTo);
        double getContractedMinutes(int ClockNumber, DateTime DateFrom, DateTime DateTo);
        /// <summary>
        /// Takes a single date plus a shift code, unlike getContractedMinutes which spans a from
        /// and to date.
        /// </summary>
        double getContractedMinutesShift(int ClockNumber, DateTime DateFrom, string ShiftCode);
    }
}
