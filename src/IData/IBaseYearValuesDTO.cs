/*
 * Exposes a year window as four read-only values: begin and end dates, a rolling-12-month flag and
 * an end-of-year label. Because only getters are declared, consumers cannot change them through
 * this interface.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IBaseYearValuesDTO
    {
        string EndOfYearText { get; }
        bool IsRolling12Month { get; }
        DateTime YearDateBegin { get; }
        DateTime YearDateEnd { get; }
    }
}
