/*
 * Declares one lookup returning a single Flexitime_Calculations for a clock number and date range.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    
    public interface IFlexitime_CalculationsRepository
    {
        Flexitime_Calculations getFlexiCaculatedRecordsByClockNoDate(int ClockNumber,
                                 DateTime DateFrom, DateTime DateTo);
    }
}
