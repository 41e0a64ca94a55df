/*
 * Repository contract for AbsenteeRequest rows: duplicate and existence checks, lookups by id, key
 * fields, date range, date range with a WKD code, or multiple dates, a criteria query with
 * parameters, and deletes by clock number and date or by id.
 */
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAbsenteeRequestRepository
    {

        /// <summary>
        /// Same optional defaults as the AbsenteeRecords check: saveDuplicateCheck false and
        /// wkdCode null.
        /// </summary>
        bool CheckAbsenteeRequestAlreadyExist(int clockNo, DateTime shiftDate, char period, bool saveDuplicateCheck = false, string wkdCode = null);
        List<AbsenteeRequest> FromClockNumberForDates(int ClockNo, DateTime FromDate, DateTime ToDate);
        /// <summary>
        /// FromKey is overloaded: this form filters on many fields and returns a list, while the
        /// int overload returns one request by id.
        /// </summary>
        List<AbsenteeRequest> FromKey(int ClockNo, DateTime ShiftDate, string Type, int Code, int Code2, char Period, char flag, float days);
        AbsenteeRequest FromKey(int id);
        /// <summary>
        /// criteria is a string paired with any number of DataParameter values, including none,
        /// through params.
        /// </summary>
        List<AbsenteeRequest> GetList(string criteria, params DataParameter[] parameters);
        List<AbsenteeRequest> GetListForMultipleDates(int clockNumber, List<DateTime> dates);
        /// <summary>
        /// Keyed by clock number and shift date, whereas DeleteAbsenteeRequestByAriId takes a
        /// single id.
        /// </summary>
        void welrobex_ss__AbsenteeRequest_DELETE_ByClockNoAndShiftDate(int ClockNo, DateTime ShiftDate);
        void DeleteAbsenteeRequestByAriId(int ARId);
        List<AbsenteeRequest> FromClockNumberDatesWkd_code(int ClockNo, DateTime FromDate, DateTime ToDate, string WKD_Code);

        bool CheckAbsenteeRequestExists(int ClockNo, DateTime ShiftDate);
    }
}
