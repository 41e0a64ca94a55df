/*
 * Repository contract for AbsenteeRecords of a clock number: duplicate and existence checks,
 * lookups by id, key fields, date ranges, shift, code or multiple dates, minute sums and a
 * cover-group count, writes, clears and deletes, authorisation toggles, and transfer and
 * menu-request operations returning bools.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAbsenteeRecordsRepository
    {
        /// <summary>
        /// saveDuplicateCheck defaults to false and wkdCode to null, so callers may pass only clock
        /// number, shift date and period.
        /// </summary>
        bool CheckAbsenteeRecordAlreadyExist(int clockNo, DateTime shiftDate, char period, bool saveDuplicateCheck = false, string wkdCode = null);
        void DeleteForClockNumberOnDate(int ClockNo, DateTime ShiftDate);
        List<AbsenteeRecords> FromClockNumberForDates(int ClockNo, DateTime FromDate, DateTime ToDate);
        /// <summary>
        /// FromKey is overloaded: this form filters on many fields and returns a list, while the
        /// int overload returns one record by id.
        /// </summary>
        List<AbsenteeRecords> FromKey(int ClockNo, DateTime ShiftDate, string Type, int Code, int Code2, char Period, char flag, float days);
        AbsenteeRecords FromKey(int Id);

        /// <summary>
        /// requestCode defaults to an empty string, so callers may pass only the clock number and
        /// date range.
        /// </summary>
        List<AbsenteeRecords> GetAbsencesForRange(int employeeClock, DateTime fromDate, DateTime toDate, string requestCode= "");
        double GetAbsenceTimeSumForClockNoDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo);
        /// <summary>
        /// Returns an int count for one shift date within a group identified by id, level and level
        /// code.
        /// </summary>
        int GetAbsenteeRecordsCountForCoverGroupCheck(DateTime ShiftDate, int GroupId, string GroupLevel, string GroupLevelCode);
        double GetHolidayAbsenceMins(int ClockNumber, DateTime DateFrom, DateTime DateTo, string Type, string ShiftCode);
        List<AbsenteeRecords> GetListForMultipleDates(int clockNumber, List<DateTime> dates);

        /// <summary>
        /// tolBefore and tolAfter are passed as strings, not DateTime values.
        /// </summary>
        void ProcessShiftRota(int id, int clockNo, DateTime shiftDate, string selection, string key, int dayCount, string shiftCode, bool sched, string tolBefore, string tolAfter, bool exception);
        List<AbsenteeRecords> GetListAbsenteeRecordsForClockNoDateRangeAndShift(int clockNo, DateTime dateFrom, DateTime dateTo, string shiftCode);
        List<AbsenteeRecords> GetListAbsenteeRecordsForClockNoDateRange(int clockNo, DateTime dateFrom, DateTime dateTo);
        List<AbsenteeRecords> GetListAbsenteeRecordsForClockNoDateRangeCodeType(int clockNo, DateTime dateFrom, DateTime dateTo, int code, string type, int gridId);
        void ClearAbsenteeRecords(int clockNo, DateTime shiftDate, string shiftCode);
        /// <summary>
        /// Returns an int; code2 is nullable so the second code may be omitted, while every other
        /// argument must be supplied.
        /// </summary>
        int WriteAbsenteeRecord(int id, int clockNo, DateTime shiftDate, string type, int code, int? code2, char period, double mins, char flag, DateTime start, DateTime finish, string notes, bool paid, decimal bonus, string shiftCode, string costCentre);
        void DeleteAbsenteeRecord(int clockNo, DateTime shiftDate, string wkdCode);
        AbsenteeRecords GetFullAbsenteeRecordForDate(int ClockNo, DateTime shiftdate);
        bool CheckIfAbsenteeExist(int ClockNo, DateTime shiftdate);
        /// <summary>
        /// Takes two independent bools, one for each authorisation flag, and returns a bool.
        /// </summary>
        bool authoriseAbsenteeRecords(int abrID, bool auth1, bool auth2);
        bool UnauthoriseAbsenteeRecords(int abrID);

        AbsenteeRecords GetAbsenteeRecordByClockNoShiftDateAndWKDCode(int clockNo, string wkdCode, DateTime shiftDate);
        /// <summary>
        /// Takes an int mode, an id and a request type string, and returns a bool.
        /// </summary>
        bool transfer_ABQ2ABR(int p_mode, int p_ARId, string p_ReqType);
        /// <summary>
        /// Returns a bool for one key, clock number, shift date, request type and WKD code.
        /// </summary>
        bool processMenuRequest(string p_key, int p_clockno, DateTime p_shiftdate, string p_ReqType, string p_WKD_Code);
    }
}
