/*
 * Declares reads, sums, updates and deletes over ActivityRecords, keyed by a clock number, a shift
 * date or date range, and often a shift code. Queries return lists, time totals come back as
 * double, and the authorise calls report their outcome as bool. Several members take a
 * Simultaneous flag alongside a record id.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IActivityRecordsRepository
    {
        List<ActivityRecords> GetActivityRecordsClockNoShiftDateForDaily(int ClockNumber, DateTime ShiftDate);
        List<ActivityRecords> GetActivityRecordsClockNoShiftDateForShift(int ClockNumber, DateTime ShiftDate, string ShiftCode);
        /// <summary>
        /// The two time-sum members and the flexitime member return double totals for a clock
        /// number over DateFrom to DateTo; the second is also narrowed by a shift code.
        /// </summary>
        double GetActivityTimeSumForClockNoDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo);
        double GetActivityTimeSumForClockNoDateRangeShift(int ClockNumber, DateTime DateFrom, DateTime DateTo, string ShiftCode);
        double GetFlexitimeOvertimeActivityMinutesDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo);
        List<ActivityRecords> GetListofUniqueCostCentresFromActivityRecords(int ClockNo, DateTime FromDate, DateTime ToDate, string ShiftCode);

        List<ActivityRecords> GetListActivityRecordsByClockNoAndShiftDateAndShiftCode(int id, int clockNo, DateTime shiftDate, string shiftCode);

        /// <summary>
        /// The leading bool update comes before the record keys and the new start and finish times,
        /// and the method returns a bool result.
        /// </summary>
        bool UpdateActivityRecordsDateTimesForClockNoAndShiftDateAndShiftCode(bool update, int id, int clockNo, DateTime shiftDate, string shiftCode, DateTime startDateTime,
            DateTime finishDateTime);

        List<ActivityRecords> GetListActivityRecordsClockNoShiftDateRange(int clockNo, DateTime shiftFromDate, DateTime shiftToDate);
        void DeleteActivityRecord(int clockNo, DateTime shiftDate, string wkdCode);

        List<ActivityRecords> GetListActivityRecordsClockNoShiftDateForShiftReverse(int clockNo, DateTime shiftDate, string shiftCode);

        List<ActivityRecords> GetListActivityRecordsClockNoShiftDateForShift(int clockNo, DateTime shiftDate, string shiftCode);

        /// <summary>
        /// All three values come back through out parameters, so every implementation must assign
        /// start, finish and minutes before returning normally, and callers need not initialise
        /// them.
        /// </summary>
        void StartFinishMinuesForActivityRecordsClockNoShiftDateForShift(int clockNo, DateTime shiftDate, string shiftCode, out DateTime start, out DateTime finish,
            out int minutes);

        List<ActivityRecords> GetListOfActivitiesForExport();

        void DeleteActivityRecordbyDate(int clockNo, DateTime shiftDate);

        /// <summary>
        /// Takes two separate authorisation flags and a Simultaneous flag for the record with the
        /// given acrID, and returns bool; UnauthoriseActivityRecords takes only the id and the
        /// Simultaneous flag.
        /// </summary>
        bool authoriseActivityRecords(int acrID, bool auth1, bool auth2, bool Simultaneous);

        bool UnauthoriseActivityRecords(int acrID, bool Simultaneous);
    }
}
