/*
 * Declares OvertimeDaily record access by clock number and dates or by int code: delete by range,
 * type and work-day code, by date or single record; read by range or week; insert; authorise or
 * unauthorise; and minute and cost centre updates.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IOvertimeDailyRepository
    {
        void DeleteOverTimeDailyRecordsinDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo, string Type, string WKD_Code);
        List<OvertimeDaily> GetForClockAndDateRange(int clockNumber, DateTime fromDate, DateTime toDate);
        void InsertOverTimeDailyRecord(OvertimeDaily OTRec);
        void DeleteOvertimeDailyRecord(int clockNo, DateTime shiftDate, string wkdCode);
        void DeleteOvertimeDailyRecordbydate(int clockNo, DateTime shiftDate);
        /// <summary>
        /// Takes two separate authorisation flags for one record and returns bool;
        /// UnauthoriseOvertimeDailyRecord below takes only the code.
        /// </summary>
        bool authoriseOvertimeDailyRecord(int OtdCode, bool auth1, bool auth2);
        bool UnauthoriseOvertimeDailyRecord(int OtdCode);
        void setGSA(int ClockNo, DateTime ShiftDate);
        /// <summary>
        /// Takes the code as a string while the other per-record updates here take an int code.
        /// </summary>
        void updateOvertimeCostCentre(string p_OTDcode, string ccName);
        void UpdateOvertimeDaily(int OtdCode, int min);
        void UpdateOTForOvertimeApportion(int OtdCode, int min);
        void UpdateOvertimeDailyValidAndInvalidMin(int OtdCode);
        List<OvertimeDaily> getDailyOvertimeTotalsRecords(int clockNumber, DateTime weekstart, DateTime weekend);
        List<OvertimeDaily> CheckOTExits(int clockNumber, DateTime weekstart, DateTime weekend);
    }
}
