/*
 * Contract that returns exceptional self-service records for one clock number within a from-to
 * date range.
 */
using iTimeBusinessLayer.Business.SelfService.Information;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.Information
{
    public interface IEXCEPTIONALRECORDS_SSRepository
    {
        List<ExceptionalRecords_SS> GetForClockAndDateRange(int clockNumber, DateTime fromDate, DateTime toDate);
    }
}
