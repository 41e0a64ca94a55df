/*
 * Declares Exceptions access by clock number and date: range queries, a day view of anomalies,
 * links by origin id, a delete for one clock, shift date and wkdCode, and flag updates.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    using System.Collections.Generic;
    
    public interface IExceptionsRepository
    {
        List<Exceptions> welrobex_ss_get_EarlyClockingExceptions_DateRange(int clockNo, DateTime fromDate, DateTime toDate);
        void UpdateExceptionsRaiseFieldForExceptionCode(int exceptionCode, bool raise);
        List<Exceptions> GetListExceptionsLinkedByOriginId(int originId);
        void DeleteExceptionsRecord(int clockNo, DateTime shiftDate, string wkdCode);
        List<ExceptionsDayView> GetAllAnomalies(int clocknumber, DateTime excdate);
        /// <summary>
        /// EXC_Raise is a string here and a username is recorded, whereas
        /// UpdateExceptionsRaiseFieldForExceptionCode takes a bool.
        /// </summary>
        void UpdateExceptionsFlag(string EXC_Raise, string username, int excCode);
        List<Business.Exceptions> GetListExceptionsForClockandDateRange(int clockno, DateTime datefrom, DateTime dateTo);
    }
}
