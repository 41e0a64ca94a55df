/*
 * Declares one query that returns a list of DayViewEXCEPTIONALRECORDS.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Interface for the DayViewExceptionalRecords Repository class
    /// </summary>
    public interface IDayViewEXCEPTIONALRECORDSRepository
    {
        /// <summary>
        /// Takes the same three keys as the other day-view queries: clock number, shift date and
        /// shift code.
        /// </summary>
        List<DayViewEXCEPTIONALRECORDS> GetDayViewExceptionalRecords(int empClockNumber,
                                            DateTime ShiftDate, string ShiftCode);
    }
}
