/*
 * Reads, sums, moves, deletes and authorises [Activity Records] rows for one clock number through
 * the shared data layer, using parameterised SQL. Most queries are built from two private helpers.
 * KeyParameters supplies @clockNo, @dateFrom, @dateTo and, when a shift code is given, @shiftCode.
 * KeyClause writes the matching WHERE text. Both must therefore get the same shift code, with null
 * meaning every shift. Public methods add ordering, an optional id filter, a join or an aggregate
 * on top of that clause, while SumTime and SetAuthorisation hold the shared sum and flag-update
 * SQL.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for an employee's activity records, keyed by clock number, shift date and shift (working day) code; times are held as a date plus a 1900-01-01 time
    /// </summary>
    public sealed class ActivityRecordsRepository : IActivityRecordsRepository
    {
        private static volatile IActivityRecordsRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private ActivityRecordsRepository() { }
        public static IActivityRecordsRepository Instance
        {
            get
            {
                // Double-checked locking: the lock is taken only while no instance exists, and the
                // inner test stops two racing threads from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ActivityRecordsRepository();
                    }
                }

                return instance;
            }
            // Swaps in any implementation of the interface, without locking.
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Orders by date, then time, then id. The times sit on a fixed 1900-01-01 date, so
        /// ordering by time alone would ignore the day. ACR_Id settles ties between records that
        /// start together.
        /// </summary>
        private const string StartOrder = " ORDER BY ACR_Start_Date, ACR_Start_Time, ACR_Id";

        public List<ActivityRecords> GetActivityRecordsClockNoShiftDateForDaily(int ClockNumber, DateTime ShiftDate)
        {
            // Daily means every shift on the date: from and to are both ShiftDate, and no shift
            // code filter is applied.
            return GetListActivityRecordsClockNoShiftDateRange(ClockNumber, ShiftDate, ShiftDate);
        }

        public List<ActivityRecords> GetActivityRecordsClockNoShiftDateForShift(int ClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            return GetListActivityRecordsClockNoShiftDateForShift(ClockNumber, ShiftDate, ShiftCode);
        }

        public double GetActivityTimeSumForClockNoDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            // An empty join leaves the plain table, and a null shift code sums every shift in the
            // range.
            return SumTime("", ClockNumber, DateFrom, DateTo, null);
        }

        public double GetActivityTimeSumForClockNoDateRangeShift(int ClockNumber, DateTime DateFrom, DateTime DateTo, string ShiftCode)
        {
            return SumTime("", ClockNumber, DateFrom, DateTo, ShiftCode);
        }

        /// <summary>
        /// Minutes on paid activities (ACT_Paid 'Y'), which count towards flexitime overtime.
        /// </summary>
        public double GetFlexitimeOvertimeActivityMinutesDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            // The leading space matters because SumTime appends the join straight after the table
            // name. Records whose activity has no Activities row, or whose ACT_Paid is not 'Y',
            // drop out of the inner join.
            return SumTime(" INNER JOIN Activities ON ACT_Code = ACR_ACT_Code AND ACT_Paid = 'Y'", ClockNumber, DateFrom, DateTo, null);
        }

        /// <summary>
        /// One row per cost centre booked in the range, most minutes first; the cost centre code
        /// is given in ACR_ACT_Code as well, where the default cost centre is read from.
        /// </summary>
        public List<ActivityRecords> GetListofUniqueCostCentresFromActivityRecords(int ClockNo, DateTime FromDate, DateTime ToDate, string ShiftCode)
        {
            List<DataParameter> dataParameters = KeyParameters(ClockNo, FromDate, ToDate, ShiftCode);

            // ACR_Time holds each cost centre's summed minutes, and the alias copies the code into
            // ACR_ACT_Code. For example, two records of 45 minutes on A and one of 120 on B give
            // B, then A. Null or empty cost centres are excluded, and ties sort by code.
            string sql = "SELECT ACR_CC_Code, ACR_CC_Code AS ACR_ACT_Code, SUM(ISNULL(ACR_Time, 0)) AS ACR_Time FROM [Activity Records] " +
                KeyClause(ShiftCode) + " AND ISNULL(ACR_CC_Code, '') <> '' GROUP BY ACR_CC_Code ORDER BY SUM(ISNULL(ACR_Time, 0)) DESC, ACR_CC_Code";
            var list = GetDataLayer.GetObjectListFromSQL<ActivityRecordsDTO>(null, sql, null, dataParameters.ToArray());

            return (List<ActivityRecords>)list.Wrap();
        }

        /// <summary>
        /// The shift's records; an id above zero narrows them to that record.
        /// </summary>
        public List<ActivityRecords> GetListActivityRecordsByClockNoAndShiftDateAndShiftCode(int id, int clockNo, DateTime shiftDate, string shiftCode)
        {
            List<DataParameter> dataParameters = KeyParameters(clockNo, shiftDate, shiftDate, shiftCode);
            // @id is passed every time, but only an id above zero puts it into the SQL.
            dataParameters.Add(new DataParameter("id", id));

            string whereClause = KeyClause(shiftCode) + (id > 0 ? " AND ACR_Id = @id" : "") + StartOrder;
            var list = GetDataLayer.GetObjectList<ActivityRecordsDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<ActivityRecords>)list.Wrap();
        }

        /// <summary>
        /// With update set, gives the shift's records (or the one with the id, above zero) the
        /// new start and finish and the minutes between them; true when a record changed.
        /// </summary>
        public bool UpdateActivityRecordsDateTimesForClockNoAndShiftDateAndShiftCode(bool update, int id, int clockNo, DateTime shiftDate, string shiftCode, DateTime startDateTime,
            DateTime finishDateTime)
        {
            // With update off nothing is written, and the result is false, just as when no record
            // matched.
            if (!update)
                return false;

            List<DataParameter> dataParameters = KeyParameters(clockNo, shiftDate, shiftDate, shiftCode);
            dataParameters.Add(new DataParameter("id", id));
            dataParameters.Add(new DataParameter("startDate", startDateTime.Date));
            // Dates and times are stored apart, with each time on 1900-01-01. A start at 22:30 and
            // a finish at 06:15 the next day store both dates, the times 22:30 and 06:15 on that
            // fixed date, and 465 minutes.
            dataParameters.Add(new DataParameter("startTime", new DateTime(1900, 1, 1) + startDateTime.TimeOfDay));
            dataParameters.Add(new DataParameter("finishDate", finishDateTime.Date));
            dataParameters.Add(new DataParameter("finishTime", new DateTime(1900, 1, 1) + finishDateTime.TimeOfDay));
            // The cast drops part-minutes, so 90.9 gives 90. A finish before the start gives a
            // negative number.
            dataParameters.Add(new DataParameter("minutes", (int)(finishDateTime - startDateTime).TotalMinutes));

            string sql = "UPDATE [Activity Records] SET ACR_Start_Date = @startDate, ACR_Start_Time = @startTime, " +
                "ACR_Finish_Date = @finishDate, ACR_Finish_Time = @finishTime, ACR_Time = @minutes " +
                KeyClause(shiftCode) + (id > 0 ? " AND ACR_Id = @id" : "");

            // With id at zero or below, every record of the shift gets the same start, finish and
            // minutes.
            return GetDataLayer.ExecuteRawQuery(sql, dataParameters.ToArray()) > 0;
        }

        public List<ActivityRecords> GetListActivityRecordsClockNoShiftDateRange(int clockNo, DateTime shiftFromDate, DateTime shiftToDate)
        {
            // A null shift code leaves out the shift filter, so every shift in the inclusive date
            // range comes back.
            List<DataParameter> dataParameters = KeyParameters(clockNo, shiftFromDate, shiftToDate, null);

            var list = GetDataLayer.GetObjectList<ActivityRecordsDTO>(null, null, KeyClause(null) + StartOrder, null, dataParameters.ToArray());

            return (List<ActivityRecords>)list.Wrap();
        }

        public void DeleteActivityRecord(int clockNo, DateTime shiftDate, string wkdCode)
        {
            List<DataParameter> dataParameters = KeyParameters(clockNo, shiftDate, shiftDate, wkdCode);

            // Removes every record of that shift on that date, with the where clause built from
            // the same key helpers.
            GetDataLayer.DeleteObject<ActivityRecordsDTO>(null, null, null, KeyClause(wkdCode), null, dataParameters.ToArray());
        }

        /// <summary>
        /// Latest finish first.
        /// </summary>
        public List<ActivityRecords> GetListActivityRecordsClockNoShiftDateForShiftReverse(int clockNo, DateTime shiftDate, string shiftCode)
        {
            List<DataParameter> dataParameters = KeyParameters(clockNo, shiftDate, shiftDate, shiftCode);

            // The finish columns in descending order, so the first row is the record that ends
            // last. ACR_Id breaks ties.
            string whereClause = KeyClause(shiftCode) + " ORDER BY ACR_Finish_Date DESC, ACR_Finish_Time DESC, ACR_Id DESC";
            var list = GetDataLayer.GetObjectList<ActivityRecordsDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<ActivityRecords>)list.Wrap();
        }

        /// <summary>
        /// Earliest start first.
        /// </summary>
        public List<ActivityRecords> GetListActivityRecordsClockNoShiftDateForShift(int clockNo, DateTime shiftDate, string shiftCode)
        {
            List<DataParameter> dataParameters = KeyParameters(clockNo, shiftDate, shiftDate, shiftCode);

            var list = GetDataLayer.GetObjectList<ActivityRecordsDTO>(null, null, KeyClause(shiftCode) + StartOrder, null, dataParameters.ToArray());

            return (List<ActivityRecords>)list.Wrap();
        }

        /// <summary>
        /// The earliest start, the latest finish and the total minutes of the shift's records;
        /// default dates and 0 when it has none.
        /// </summary>
        public void StartFinishMinuesForActivityRecordsClockNoShiftDateForShift(int clockNo, DateTime shiftDate, string shiftCode, out DateTime start, out DateTime finish,
            out int minutes)
        {
            // Every out parameter must be set even when the shift has no records, so the defaults
            // are assigned before the loop.
            start = default(DateTime);
            finish = default(DateTime);
            minutes = 0;

            foreach (ActivityRecords record in GetListActivityRecordsClockNoShiftDateForShift(clockNo, shiftDate, shiftCode))
            {
                // The date part of the date column is joined to the time of day from the
                // 1900-01-01 time column. A null date uses default(DateTime).
                DateTime recordStart = Combine(record.data.ACR_Start_Date, record.data.ACR_Start_Time);
                DateTime recordFinish = Combine(record.data.ACR_Finish_Date, record.data.ACR_Finish_Time);

                // default(DateTime) marks start as not yet set, so the first record always sets
                // it. Finish begins at the minimum value, so any later finish replaces it.
                if (start == default(DateTime) || recordStart < start)
                    start = recordStart;
                if (recordFinish > finish)
                    finish = recordFinish;
                // Minutes come from the stored ACR_Time, not from the span. So 08:00–12:00 and
                // 13:00–17:00 give start 08:00, finish 17:00 and 480 minutes, not 540.
                minutes += record.data.ACR_Time ?? 0;
            }
        }

        public List<ActivityRecords> GetListOfActivitiesForExport()
        {
            // No where clause: every record of every employee, grouped by employee, then shift
            // date, then start.
            string orderClause = "ORDER BY ACR_Clock_No, ACR_Shift_Date, ACR_Start_Date, ACR_Start_Time";

            var list = GetDataLayer.GetObjectList<ActivityRecordsDTO>(null, null, orderClause, null);

            return (List<ActivityRecords>)list.Wrap();
        }

        public void DeleteActivityRecordbyDate(int clockNo, DateTime shiftDate)
        {
            // With no shift code, all shifts of the date are deleted.
            List<DataParameter> dataParameters = KeyParameters(clockNo, shiftDate, shiftDate, null);

            GetDataLayer.DeleteObject<ActivityRecordsDTO>(null, null, null, KeyClause(null), null, dataParameters.ToArray());
        }

        /// <summary>
        /// As for absentee records: authorising writes an empty string into the chosen flags and
        /// unauthorising writes 'Y'; Simultaneous picks that table. Always true.
        /// </summary>
        public bool authoriseActivityRecords(int acrID, bool auth1, bool auth2, bool Simultaneous)
        {
            // Nothing is written when the id is not positive or neither flag is chosen, yet true
            // is still returned.
            if (acrID > 0 && (auth1 || auth2))
            {
                // With both flags chosen both are cleared; otherwise only the chosen one is.
                string flags = auth1 && auth2 ? "ACR_Is_Authorised1 = '', ACR_Is_Authorised2 = ''"
                    : auth1 ? "ACR_Is_Authorised1 = ''" : "ACR_Is_Authorised2 = ''";

                SetAuthorisation(acrID, flags, Simultaneous);
            }

            return true;
        }

        public bool UnauthoriseActivityRecords(int acrID, bool Simultaneous)
        {
            if (acrID > 0)
                SetAuthorisation(acrID, "ACR_Is_Authorised1 = 'Y', ACR_Is_Authorised2 = 'Y'", Simultaneous);

            return true;
        }

        private static void SetAuthorisation(int acrID, string flags, bool simultaneous)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("acrID", acrID));
            // The row is stamped with the logged-on user name held in iTimeSettingsHelper, which
            // is empty when none was set.
            dataParameters.Add(new DataParameter("username", iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName()));

            // The table name is one of two fixed strings, and the flag text comes from the
            // constants in the two callers. The id and the user name go in as parameters.
            string table = simultaneous ? "[Activity Records Simultaneous]" : "[Activity Records]";
            GetDataLayer.ExecuteRawQuery("UPDATE " + table + " SET " + flags + ", ACR_User_Id = @username WHERE ACR_Id = @acrID", dataParameters.ToArray());
        }

        private static double SumTime(string join, int clockNo, DateTime dateFrom, DateTime dateTo, string shiftCode)
        {
            List<DataParameter> dataParameters = KeyParameters(clockNo, dateFrom, dateTo, shiftCode);

            // The join text, when given, sits between the table name and the WHERE clause.
            string sql = "SELECT SUM(ISNULL(ACR_Time, 0)) FROM [Activity Records]" + join + " " + KeyClause(shiftCode);

            // SUM is NULL when no rows match, and so is an empty result, so both become 0. Records
            // of 30 and 45 minutes give 75.
            return GetDataLayer.GetUsingRawQuery<double?>(sql, dataParameters.ToArray()).FirstOrDefault() ?? 0;
        }

        private static List<DataParameter> KeyParameters(int clockNo, DateTime dateFrom, DateTime dateTo, string shiftCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", clockNo));
            // Dates are cut to midnight so that BETWEEN covers whole shift dates, inclusive at
            // both ends.
            dataParameters.Add(new DataParameter("dateFrom", dateFrom.Date));
            dataParameters.Add(new DataParameter("dateTo", dateTo.Date));
            // Added only for a non-null code, matching KeyClause, which refers to @shiftCode only
            // then. An empty string still filters.
            if (shiftCode != null)
                dataParameters.Add(new DataParameter("shiftCode", shiftCode));
            return dataParameters;
        }

        /// <summary>
        /// The clock number and shift date range, and the shift code when one is given.
        /// </summary>
        private static string KeyClause(string shiftCode)
        {
            // A from date later than the to date matches nothing.
            return "WHERE ACR_Clock_No = @clockNo AND ACR_Shift_Date BETWEEN @dateFrom AND @dateTo" +
                (shiftCode != null ? " AND ACR_WKD_Code = @shiftCode" : "");
        }

        private static DateTime Combine(DateTime? date, DateTime? time)
        {
            // A time of 1900-01-01 07:30 adds 07:30 to the date part, and a null time adds
            // nothing.
            return (date ?? default(DateTime)).Date + (time.HasValue ? time.Value.TimeOfDay : TimeSpan.Zero);
        }
    }
}
