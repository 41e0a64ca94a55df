/*
 * Contract to read, insert and delete daily overtime records for a clock number; both reads and
 * deletes are limited to a date range.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Information;

namespace iTimeBusinessLayer.Repository.SelfService.Information
{
    public interface IOvertimeDaily_SSRepository
    {
        /// <summary>
        /// Deletion is narrowed beyond the date range by a Type string and a WKD_Code.
        /// </summary>
        void DeleteOverTimeDailyRecordsinDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo, string Type, string WKD_Code);
        List<OvertimeDaily_SS> GetForClockAndDateRange(int clockNumber, DateTime fromDate, DateTime toDate);
        void InsertOverTimeDailyRecord(OvertimeDaily_SS OTRec);
    }
}
