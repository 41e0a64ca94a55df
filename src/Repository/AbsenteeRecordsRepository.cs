/*
 * Stores and queries employee absence records and keeps the related shift, daily, doctor's note
 * and working plan rows consistent when absences or shifts change. Callers reach it through the
 * lazily created Instance singleton. Read methods build a WHERE clause and a parameter list, pass
 * them to DataLayer.GetDataLayer, and wrap each AbsenteeRecordsDTO row in an AbsenteeRecords
 * object. WriteAbsenteeRecord turns a period and a paid flag into stored days, paid minutes and
 * unpaid minutes. ProcessShiftRota checks the day through its private ProcessShiftRota_ helpers
 * and then rebuilds the day's shift and daily records. transfer_ABQ2ABR moves an absence request
 * into the records through another repository's ProcessDate, or refuses it.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.RSA2;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Only the private constructor can build it, so the Instance property is the single way to
    /// obtain the default implementation; the setter can swap in any other
    /// IAbsenteeRecordsRepository.
    /// </summary>
    public sealed class AbsenteeRecordsRepository : IAbsenteeRecordsRepository
    {
        /// <summary>
        /// Volatile so the unlocked first null check in the getter sees a reference written by
        /// another thread under the lock.
        /// </summary>
        private static volatile IAbsenteeRecordsRepository instance;
        /// <summary>
        /// Shared lock object that serialises the first creation of instance.
        /// </summary>
        private static object syncRoot = new object();

        private AbsenteeRecordsRepository()
        {
        }

        /// <summary>
        /// The getter uses double-checked locking: the outer check skips the lock once an instance
        /// exists, and the inner check stops two threads that both saw null from each creating one.
        /// Setting null makes the next get create a fresh repository.
        /// </summary>
        public static IAbsenteeRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new AbsenteeRecordsRepository();
                        }
                    }
                }

                return instance;
            }

            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// BETWEEN includes both ends, and the dates are passed as given without truncation, so
        /// callers that want one day pass the same date twice, as ClearAbsenteeRecords and
        /// CheckAbsenteeRecordAlreadyExist do.
        /// </summary>
        public List<AbsenteeRecords> FromClockNumberForDates(int ClockNo, DateTime FromDate, DateTime ToDate)
        {
            return DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, "WHERE ABR_Clock_No = @ClockNo AND ABR_Shift_Date BETWEEN @FromDate AND @ToDate", null, new[]
            {
                new DataParameter("ClockNo", ClockNo),
                new DataParameter("FromDate", FromDate),
                new DataParameter("ToDate", ToDate),
            }).Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }

        public int GetAbsenteeRecordsCountForCoverGroupCheck(DateTime ShiftDate, int GroupId, string GroupLevel, string GroupLevelCode)
        {
            DataParameter bookedParameter = DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_ss_get_CountAbsenteeRecordsInCoverGroupForDate", new DataParameter("@ShiftDate", ShiftDate), new DataParameter("@GroupId", GroupId), new DataParameter("@GroupLevel", GroupLevel), new DataParameter("@GroupLevelCode", GroupLevelCode), new DataParameter("@Booked", 0, welrobex.Common.Data.DataParameter.ParamDirection.Output)).FirstOrDefault(p => p.Name == "@Booked");

            // If @Booked is not among the returned parameters, the count falls back to 0 rather
            // than failing.
            if (bookedParameter == null)
            {
                return 0;
            }
            else
            {
                // Unboxes the output value as int, so the value returned by the procedure must be
                // an int.
                return (int)bookedParameter.Value;
            }
        }

        /// <summary>
        /// Decides whether a new absence would clash with the employee's absences already stored
        /// for that day. A requested period 'C' never clashes, and neither does a day with no
        /// records.
        /// </summary>
        public bool CheckAbsenteeRecordAlreadyExist(int clockNo, DateTime shiftDate, char period, bool saveDuplicateCheck = false, string wkdCode = null)
        {
            List<AbsenteeRecords> absenceList = this.FromClockNumberForDates(clockNo, shiftDate, shiftDate);
            if (absenceList.Count == 0 || period == 'C')
            {
                return false;
            }

            // Records whose ABR_WKD_Code is "C" are ignored for the clash test.
            foreach (AbsenteeRecords record in absenceList.Where(x => x.data.ABR_WKD_Code != "C"))
            {
                // In the normal check, any existing full-day 'D' record blocks every period except
                // 'C'.
                if (!saveDuplicateCheck)
                {
                    if (record.data.ABR_Period.Equals('D'))
                    {
                        return true;
                    }
                }

                // Normal check: the same period blocks, and a different period is skipped. With
                // saveDuplicateCheck only the same period on the same shift code blocks, so with
                // period 'M' and wkdCode "E1", a stored 'M' on "E1" blocks but a stored 'M' with a
                // null code does not.
                if (saveDuplicateCheck || !record.data.ABR_Period.Equals(period))
                {
                    if (!record.data.ABR_Period.Equals(period) ||
                        record.data.ABR_WKD_Code == null || !record.data.ABR_WKD_Code.Equals(wkdCode))
                    {
                        continue;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes every absence for the clock number and date in one stored procedure call,
        /// whatever the shift code.
        /// </summary>
        public void DeleteForClockNumberOnDate(int ClockNo, DateTime ShiftDate)
        {
            DataParameter[] parameters = new DataParameter[] {
                new DataParameter("@ClockNo", ClockNo),
                new DataParameter("@ShiftDate", ShiftDate),
            };

            DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_ss__AbsenteeRecord_DELETE_ByClockNoAndShiftDate", parameters);
        }

        /// <summary>
        /// Returns the employee's absences between two dates, sorted by date, type, codes and
        /// period. Both dates are cut to midnight first.
        /// </summary>
        public List<AbsenteeRecords> GetAbsencesForRange(int employeeClock, DateTime fromDate, DateTime toDate,
            string requestCode = "")
        {

            List<DataParameter> lstParameters = new List<DataParameter>();
            lstParameters.Add(new DataParameter("clockNumber", employeeClock));
            lstParameters.Add(new DataParameter("from", fromDate.Date));
            lstParameters.Add(new DataParameter("to", toDate.Date));
            string whereClause = " WHERE ABR_Clock_No = @clockNumber";

            // The request code "1" selects only rows with ABR_Request_Code 1. Any other value,
            // including the empty default, selects rows whose code is NULL or 0.
            if (!string.IsNullOrWhiteSpace(requestCode) && requestCode.Equals("1"))
            {
                lstParameters.Add(new DataParameter("code", 1));
                whereClause += " AND ABR_Request_Code = @code";
            }
            else
            {
                whereClause += " AND (ABR_Request_Code IS NULL OR ABR_Request_Code = 0)";
            }

            // The ORDER BY is appended after the date filter because the data layer takes the
            // whole string as the WHERE clause.
            whereClause += " AND (ABR_Shift_Date >= @from AND ABR_Shift_Date <= @to) ORDER BY ABR_Shift_Date,ABR_Type,ABR_Code,ABR_Code2,ABR_Period";

            return DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray())
                .Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }

        /// <summary>
        /// Matches every key column exactly. ShiftDate is rebuilt from its year, month and day so
        /// that a time part on the argument cannot stop the equality match.
        /// </summary>
        public List<AbsenteeRecords> FromKey(int ClockNo, DateTime ShiftDate, string Type, int Code, int Code2, char Period, char flag, float days)
        {
            return DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, "WHERE ABR_Clock_No = @ClockNo and ABR_Shift_Date = @ShiftDate AND ABR_Type = @Type AND ABR_Code = @Code AND ABR_Code2 = @Code2 AND ABR_Period = @Period AND ABR_Flag = @Flag AND ABR_Days = @Days", null, new DataParameter[]
            {
                new DataParameter("ClockNo", ClockNo),
                new DataParameter("ShiftDate", new DateTime(ShiftDate.Year, ShiftDate.Month, ShiftDate.Day)),
                new DataParameter("Type", Type),
                new DataParameter("Code", Code),
                new DataParameter("Code2", Code2),
                new DataParameter("Period", Period),
                new DataParameter("Flag", flag),
                new DataParameter("Days", days)
            }).Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }

        /// <summary>
        /// Loads one record by ABR_Id through GetObject rather than a list.
        /// </summary>
        public AbsenteeRecords FromKey(int id)
        {
            return DataLayer.GetDataLayer.GetObject<AbsenteeRecordsDTO>(null, null, null, "WHERE ABR_Id = @Id", null, new DataParameter("Id", id)).Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }

        /// <summary>
        /// Returns the employee's records for any of the given dates. An empty list returns at
        /// once, because an empty IN () list is not valid SQL.
        /// </summary>
        public List<AbsenteeRecords> GetListForMultipleDates(int clockNumber, List<DateTime> dates)
        {
            if (dates.Count == 0)
            {
                return new List<AbsenteeRecords>();
            }
            else
            {
                List<DataParameter> lstParameters = new List<DataParameter>();
                lstParameters.Add(new DataParameter("clockNumber", clockNumber));

                string whereClause = " WHERE ABR_Clock_No = @clockNumber AND ABR_Shift_Date IN (";
                // Each date is cut to midnight and written into the clause as a quoted literal,
                // with ", " between items and ")" after the last one. For two dates this gives IN
                // ('2024-01-01 00:00:00', '2024-01-02 00:00:00').
                for (int i = 0; i < dates.Count; i++)
                {
                    if (i + 1 == dates.Count)
                    {
                        whereClause += "'" + dates[i].Date.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    }
                    else
                    {
                        whereClause += "'" + dates[i].Date.ToString("yyyy-MM-dd HH:mm:ss") + "', ";
                    }
                }

                return DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray())
                    .Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
            }
        }

        /// <summary>
        /// Totals ABR_Time over the inclusive date range. The LINQ Sum is converted to text and
        /// parsed back, which gives a double.
        /// </summary>
        public double GetAbsenceTimeSumForClockNoDateRange(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            List<DataParameter> lstParameters = new List<DataParameter>();
            lstParameters.Add(new DataParameter("@ClockNo", ClockNumber));
            lstParameters.Add(new DataParameter("@DateFrom", DateFrom));
            lstParameters.Add(new DataParameter("@DateTo", DateTo));
            string whereClause = " WHERE ABR_Clock_No = @ClockNo AND ABR_Shift_Date BETWEEN @DateFrom AND @DateTo";

            return double.Parse((DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray())
                .Wrap<AbsenteeRecords, AbsenteeRecordsDTO>()
                .Sum(item => item.data.ABR_Time)).ToString());
        }


        /// <summary>
        /// Returns the total absence minutes for the range according to Type. "S" limits the total
        /// to records on ShiftCode. "D" and "W" keep only absences that have a Shift_Records row
        /// for the same clock number, date and shift. Any other Type returns 0 without querying.
        /// </summary>
        public double GetHolidayAbsenceMins(int ClockNumber, DateTime DateFrom, DateTime DateTo, string Type, string ShiftCode)
        {
            double Minutes = 0;
            List<DataParameter> lstParameters = new List<DataParameter>();
            lstParameters.Add(new DataParameter("@ClockNo", ClockNumber));
            lstParameters.Add(new DataParameter("@DateFrom", DateFrom));
            lstParameters.Add(new DataParameter("@DateTo", DateTo));
            lstParameters.Add(new DataParameter("@ShiftCode", ShiftCode));
            string whereClause = "";
            switch (Type)
            {
                case "S":
                    whereClause = " WHERE ABR_Clock_No = @ClockNo AND ABR_Shift_Date BETWEEN @DateFrom AND @DateTo AND ABR_WKD_Code = @ShiftCode";
                    // A Sum over nullable ints skips null ABR_Time values.
                    int? TotalMins = DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray()).Wrap<AbsenteeRecords, AbsenteeRecordsDTO>().Sum(item => item.data.ABR_Time);
                    Minutes = double.Parse(TotalMins.ToString());
                    break;
                case "D":
                case "W":

                    // The @ShiftCode parameter is still passed on this branch, but the clause does
                    // not use it. The join alone limits the rows to shifts that exist.
                    whereClause = "INNER JOIN Shift_Records ON SHR_Clock_No = ABR_Clock_No AND SHR_Shift_Date = ABR_Shift_Date AND SHR_WKD_Code = ABR_WKD_Code WHERE ABR_Clock_No = @ClockNo AND ABR_Shift_Date BETWEEN @DateFrom AND @DateTo";
                    Minutes = double.Parse(DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray()).Wrap<AbsenteeRecords, AbsenteeRecordsDTO>().Sum(item => item.data.ABR_Time).ToString());
                    break;
            }
            return Minutes;
        }

        /// <summary>
        /// Like GetListAbsenteeRecordsForClockNoDateRange, but limited to a single shift code
        /// through ABR_WKD_Code.
        /// </summary>
        public List<AbsenteeRecords> GetListAbsenteeRecordsForClockNoDateRangeAndShift(int clockNo, DateTime dateFrom, DateTime dateTo, string shiftCode)
        {
            List<DataParameter> lstParameters = new List<DataParameter>();
            lstParameters.Add(new DataParameter("clockNo", clockNo));
            lstParameters.Add(new DataParameter("dateFrom", dateFrom));
            lstParameters.Add(new DataParameter("dateTo", dateTo));
            lstParameters.Add(new DataParameter("shiftCode", shiftCode));

            string whereClause = "WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date BETWEEN @dateFrom AND @dateTo AND ABR_WKD_Code = @shiftCode";

            return DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray())
                    .Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }

        /// <summary>
        /// Returns all of the employee's absences within the inclusive date range, on any shift.
        /// </summary>
        public List<AbsenteeRecords> GetListAbsenteeRecordsForClockNoDateRange(int clockNo, DateTime dateFrom, DateTime dateTo)
        {
            List<DataParameter> lstParameters = new List<DataParameter>();
            lstParameters.Add(new DataParameter("clockNo", clockNo));
            lstParameters.Add(new DataParameter("dateFrom", dateFrom));
            lstParameters.Add(new DataParameter("dateTo", dateTo));

            string whereClause = "WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date BETWEEN @dateFrom AND @dateTo";

            return DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray())
                    .Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }

        /// <summary>
        /// Filters by absence type. ABR_Code is matched only when gridId is positive or the type is
        /// holiday "H"; otherwise every code of that type is returned.
        /// </summary>
        public List<AbsenteeRecords> GetListAbsenteeRecordsForClockNoDateRangeCodeType(int clockNo, DateTime dateFrom, DateTime dateTo, int code, string type, int gridId)
        {
            List<DataParameter> lstParameters = new List<DataParameter>();
            lstParameters.Add(new DataParameter("clockNo", clockNo));
            lstParameters.Add(new DataParameter("dateFrom", dateFrom));
            lstParameters.Add(new DataParameter("dateTo", dateTo));
            lstParameters.Add(new DataParameter("code", code));
            lstParameters.Add(new DataParameter("type", type));

            string whereClause = string.Empty;
            if (gridId > 0 || type == "H")
            {
                whereClause = "WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date BETWEEN @dateFrom AND @dateTo AND ABR_Code = @code AND ABR_Type = @type";
            }
            else
            {
                whereClause = "WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date BETWEEN @dateFrom AND @dateTo AND ABR_Type = @type";
            }

            // Holiday records have no type table to join, so they use the plain list query.
            if (type == "H")
            {
                return DataLayer.GetDataLayer.GetObjectList<AbsenteeRecordsDTO>(null, null, whereClause, null, lstParameters.ToArray())
                      .Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
            }
            else
            {
                List<JoinParameters> joins = new List<JoinParameters>();
                if (type == "S")
                {
                    // Each absence type joins its own type table through ABR_Code. When gridId is
                    // 0, only codes whose type row has no grid id, or grid id 0, are kept. A
                    // negative gridId adds neither the code filter nor the grid filter.
                    joins.Add(new JoinParameters("Absentee Records", "ABR_Code", "Sick Types", "SKT_Code", JoinParameters.JoinType.LeftJoin));

                    if (gridId == 0)
                    {
                        whereClause += " AND (SKT_Grid_Id IS NULL OR SKT_Grid_Id = 0)";
                    }
                }
                if (type == "Sp")
                {
                    joins.Add(new JoinParameters("Absentee Records", "ABR_Code", "Sick Paid", "SKP_Code", JoinParameters.JoinType.LeftJoin));
                    if (gridId == 0)
                    {
                        whereClause += " AND (SKP_Grid_Id IS NULL OR SKP_Grid_Id = 0)";
                    }
                }
                if (type == "A")
                {
                    joins.Add(new JoinParameters("Absentee Records", "ABR_Code", "Absence Types", "ABT_Code", JoinParameters.JoinType.LeftJoin));
                    if (gridId == 0)
                    {
                        whereClause += " AND (ABT_Grid_Id IS NULL OR ABT_Grid_Id = 0)";
                    }
                }
                if (type == "Ap")
                {
                    joins.Add(new JoinParameters("Absentee Records", "ABR_Code", "Absence Paid", "ABP_Code", JoinParameters.JoinType.LeftJoin));
                    if (gridId == 0)
                    {
                        whereClause += " AND (ABP_Grid_Id IS NULL OR ABP_Grid_Id = 0)";
                    }
                }

                // A type other than S, Sp, A or Ap gets an empty join list and only the clause
                // filters.
                return DataLayer.GetDataLayer.GetObjectListJoin<AbsenteeRecordsDTO>(null, null, whereClause, joins, null, lstParameters.ToArray())
                    .Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
            }
        }

        /// <summary>
        /// Removes the day's absences, for one shift or for all shifts when shiftCode is blank, and
        /// then removes the day's dependent rows in the order below. Each later check sees the
        /// deletions already made.
        /// </summary>
        public void ClearAbsenteeRecords(int clockNo, DateTime shiftDate, string shiftCode)
        {
            List<AbsenteeRecords> lstAbsenteeRecords;
            if (string.IsNullOrWhiteSpace(shiftCode))
            {
                // With no shift code, every absence on the date is taken, whatever its shift.
                lstAbsenteeRecords = FromClockNumberForDates(clockNo, shiftDate, shiftDate);
            }
            else
            {
                lstAbsenteeRecords = GetListAbsenteeRecordsForClockNoDateRangeAndShift(clockNo, shiftDate, shiftDate, shiftCode);
            }

            foreach (AbsenteeRecords item in lstAbsenteeRecords)
            {
                // Each record is deleted one at a time so that the cover slot status can be
                // updated with that record's own shift code.
                item.data.Delete();
                //update the status for cover circles
                ModShiftSet.Instance.CheckSlotRecordStatus2(clockNo, shiftDate, item.data.ABR_WKD_Code, "Clear Absence", 0, iTimeSettingsHelper.GetiTimeUserName());
            }

            //If not records are present on this day the delete auto added shift record
            if (ActivityRecordsRepository.Instance.GetListActivityRecordsClockNoShiftDateRange(clockNo, shiftDate, shiftDate).Count() == 0 && EXCEPTIONALRECORDSRepository.Instance.GetForClockAndDateRange(clockNo, shiftDate, shiftDate).Count() == 0)
            {
                // Shift records are removed only when no activity or exception records remain.
                // With a shift code, only that shift goes; without one, the day's shifts go only
                // if absences were really deleted. Null, empty and blank codes take the same
                // branch here.
                if (!string.IsNullOrWhiteSpace(shiftCode))
                {
                    // Removes only the named shift.
                    Shift_RecordsRepository.Instance.DeleteForClockNoShiftAndShiftDate(clockNo, shiftCode, shiftDate);
                }
                else
                {
                    if (lstAbsenteeRecords.Count > 0)
                    {
                        Shift_RecordsRepository.Instance.DeleteForClockNoAndShiftDate(clockNo, shiftDate);
                    }
                }
            }

            // Doctor's notes for the day are deleted whatever shift was cleared and whatever else
            // remains.
            DoctorsNoteRepository.Instance.DeleteForClockNoAndShiftDate(clockNo, shiftDate);

            //If not more absence records, no shifts present or not more activity records
            if (FromClockNumberForDates(clockNo, shiftDate, shiftDate).Count() == 0 &&
                Shift_RecordsRepository.Instance.GetShiftRecords(clockNo, shiftDate, shiftDate).Count() == 0 &&
                ActivityRecordsRepository.Instance.GetListActivityRecordsClockNoShiftDateRange(clockNo, shiftDate, shiftDate).Count() == 0 &&
                OvertimeDailyRepository.Instance.GetForClockAndDateRange(clockNo, shiftDate, shiftDate).Count() == 0 &&
                EXCEPTIONALRECORDSRepository.Instance.GetForClockAndDateRange(clockNo, shiftDate, shiftDate).Count() == 0)
            {
                // The daily scheduled shift goes only after the day has no absences, shifts,
                // activities, daily overtime or exception records left.
                DailyRecordsRepository.Instance.DeleteDailyScheduledShift(clockNo, shiftDate);
            }

            //delete workingPlan records
            WorkingPlanRecordsRepository.Instance.DeleteForClockNoAndShiftDate(clockNo, shiftDate);
        }

        /// <summary>
        /// Saves one absence, or updates the existing record when id is positive, and returns its
        /// ABR_Id. Unpaid absences store their minutes in ABR_Time_Unpaid and 0 in ABR_Time. The
        /// rate is looked up only for paid absences.
        /// </summary>
        public int WriteAbsenteeRecord(int id, int clockNo, DateTime shiftDate, string type, int code, int? code2, char period, double mins, char flag, DateTime start, DateTime finish, string notes, bool paid, decimal bonus, string shiftCode, string costCentre)
        {
            double unpaidMins = 0;
            // For an unpaid absence on period 'C' with flag 'S', half the minutes are counted as
            // unpaid. For example, 480 gives ABR_Time_Unpaid 240 and ABR_Time 0.
            if (!paid)
            {
                if (period == 'C' && flag == 'S')
                {
                    unpaidMins = mins / 2;
                }
                else
                {
                    unpaidMins = mins;
                }
                mins = 0;
            }

            double TotalDays = 0;
            // Period sets ABR_Days: D and X give 1, A and M give 0.5, C gives 0.5, and B or any
            // other period gives 0. X is stored as C with 1 day, which
            // GetFullAbsenteeRecordForDate counts as full-day. C with flag S halves the paid
            // minutes, so paid 480 is stored as 240.
            switch (period)
            {
                case 'D': TotalDays = 1; break;
                case 'X': TotalDays = 1; period = 'C'; break;
                case 'A':
                case 'M': TotalDays = 0.5; break;
                case 'C':
                    TotalDays = 0.5;
                    if (flag == 'S')
                    {
                        mins = mins / 2;
                    }
                    break;
                case 'B': break;
            }
            decimal rate = 0;
            char RX = '\0';
            // The employee's activity code is read from this record for the rate lookup.
            Employees employee = new Employees(clockNo);

            if (paid)
            {
                // Fills rate and RX from the employee, cost centre, date and shift. Unpaid
                // absences keep rate 0.
                EmployeesRepository.Instance.GetEmployeeRateByClockNo(clockNo, costCentre, shiftDate, shiftCode, employee.data.EMP_ACT_Code, null, out rate, out RX);
            }

            AbsenteeRecords AR = id > 0 ? new AbsenteeRecords(id) : new AbsenteeRecords();
            AR.data.ABR_Clock_No = clockNo;
            AR.data.ABR_Shift_Date = shiftDate.Date;
            AR.data.ABR_Type = type;
            AR.data.ABR_Code = code;
            AR.data.ABR_Days = (float)TotalDays;
            AR.data.ABR_Period = period;
            AR.data.ABR_Flag = flag;
            // Fractions of a minute are dropped by the int cast, so 45.5 becomes 45.
            AR.data.ABR_Time = (int)mins;
            AR.data.ABR_Rate = rate;
            // Start and finish are stored only for flag 'D'. The times are kept on the date
            // 1900-01-01, and the dates are kept in separate columns.
            if (flag == 'D')
            {
                AR.data.ABR_Start_Date = start.Date;
                AR.data.ABR_Start_Time = new DateTime(1900, 1, 1, start.Hour, start.Minute, start.Second);
                AR.data.ABR_Finish_Date = finish.Date;
                AR.data.ABR_Finish_Time = new DateTime(1900, 1, 1, finish.Hour, finish.Minute, finish.Second);
            }
            AR.data.ABR_Notes = string.IsNullOrWhiteSpace(notes) ? null : notes;
            AR.data.ABR_User_Id = iTimeSettingsHelper.GetiTimeUserName();
            AR.data.ABR_Bonus = bonus;
            // A null code2 is stored as 0.
            AR.data.ABR_Code2 = code2 == null ? 0 : code2;

            AR.data.ABR_Time_Unpaid = (int)unpaidMins;
            AR.data.ABR_CC_Code = costCentre;
            AR.data.ABR_WKD_Code = shiftCode;

            AR.data.Save();

            return AR.data.ABR_Id;
        }



        /// <summary>
        /// Manage the shift and shift records for one employee when user chooses the Rota or Menu option for a particular employee on a particular day.
        /// </summary>
        /// <param name="id">
        /// Points to the current record ID on the Absentee Records table
        /// </param>
        /// <param name="clockNo">
        /// The clock number for the current employee.
        /// </param>
        /// <param name="shiftDate">
        /// The shift date for whichever day the user is processing.
        /// </param>
        /// <param name="selection">
        /// This parameter has two possible values... "Rota", used when the user specifies a pre-defined rota, and "Shift", when the user specifies a single shift code.
        /// </param>
        /// <param name="key">
        /// The rota or shift code; only the first 10 characters are used.
        /// </param>
        /// <param name="shiftCode">
        /// A shift code, or blank which means we are processing a Rota.
        /// </param>
        public void ProcessShiftRota(int id, int clockNo, DateTime shiftDate, string selection, string key, int dayCount, string shiftCode, bool sched, string tolBefore, string tolAfter, bool exception)
        {
            // The trimmed code is used as the rota code for "Rota", and as a WorkingDays code for
            // "Shift".
            string rotaCode = key.Left(10).Trim();
            // 'S' stays the assignment type unless the employee's scheduled shifts or the rota
            // supply another.
            char shiftAssignment = 'S';
            string overtimeGroupCode = "";
            string message = "";
            bool dailyRecAdded = false;
            bool shiftRecAdded = false;
            bool rota = false;
            bool cancel = false;
            bool isCheckShift = false;
            bool isCheckAbsentee = false;
            int ctr = 0;
            Employees employee = new Employees(clockNo);
            // If no employee exists for the clock number, nothing is checked or changed.
            if (employee.HasData())
            {
                // Prefix all messages with the clock number or badge identifying the employee.
                string prefix = $"{employee.data.EMP_Forename} {employee.data.EMP_Surname} ({(employee.data.EMP_Badge_Id == null ? ("ClockNo=" + employee.data.EMP_ClockNumber.ToString()) : employee.data.EMP_Badge_Id.Trim())}) On {shiftDate:dd/MM/yyyy}\n";

                // We need the shift assignment type, whether or not it is currently in use.
                var currentEmployeeShifts = SelfService.Rotas.EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(clockNo,shiftDate,shiftDate);
                if (currentEmployeeShifts!=null && currentEmployeeShifts.Count>0)
                {
                    // Only the first scheduled shift of the day supplies the assignment type and
                    // overtime group.
                    shiftAssignment = currentEmployeeShifts[0].data.Day_Assignment_Type;
                    overtimeGroupCode = currentEmployeeShifts[0].data.Day_OT_Group_Code;
                }

                // Pick up daily records and shift records for the current employee and day.
                List<DailyRecords> dailyRecordList = DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(clockNo, shiftDate, shiftDate);
                // True means the day has no daily record yet. It is cleared as soon as one is
                // created, so at most one is created.
                dailyRecAdded = (dailyRecordList == null || dailyRecordList.Count == 0);

                // Get the shift records...
                List<Shift_Records> shiftRecordsList = null;
                // When sched is true the search is limited to shifts with the rota code. Otherwise
                // all of the day's shifts are returned.
                shiftRecordsList = Shift_RecordsRepository.Instance.GetListAllShiftRecords(clockNo, shiftDate, sched ? rotaCode : null, false);

                // Do we have any shift records we already know about?
                shiftRecAdded = (shiftRecordsList == null || shiftRecordsList.Count == 0);

                // Rota validation fails with an exception whose message is prefixed with the
                // employee, and it may replace shiftAssignment with the rota's assignment type.
                if (selection == "Rota" && ProcessShiftRota_CheckRota(rotaCode, shiftDate, shiftCode, ref shiftAssignment, out message))
                {
                    throw new Exception(prefix + message);
                }

                if (message.Length > 0)
                {
                    cancel = true;
                }

                // The clocking check runs only when shift records already exist.
                if (!shiftRecAdded && ProcessShiftRota_CheckShift(clockNo, shiftDate, shiftCode, out message, exception, out isCheckShift))
                {
                    throw new Exception(prefix + message);
                }

                // Both checks return false when exception is true, so nothing is thrown; they
                // still set isCheckShift and isCheckAbsentee, which cancel the change below
                // without an error.
                if (ProcessShiftRota_CheckAbsentee(clockNo, shiftDate, shiftCode, out message, exception, out isCheckAbsentee))
                {
                    throw new Exception(prefix + message);
                }

                if (isCheckShift)
                {
                    cancel = true;
                }

                if (isCheckAbsentee)
                {
                    cancel = true;
                }

                if (!cancel)
                {
                    // A blank shift code means the whole day is being replaced from a rota, so all
                    // existing shift records for the day are removed first.
                    if (shiftCode == "")
                    {
                        if (!shiftRecAdded)
                        {
                            // Processing a rota with existing shift records: delete all the shift records for this day.
                            Shift_RecordsRepository.Instance.DeleteForClockNoAndShiftDate(clockNo, shiftDate);
                        }
                    }
                    else
                    {
                        // The day has no shift records but the employee has scheduled shifts.
                        // Every scheduled slot except the target shift is recreated, together with
                        // one daily record for the first of them. The target's sequence number is
                        // kept in ctr so that the target can be recreated in the same place.
                        if (shiftRecAdded && currentEmployeeShifts.Count > 0)
                        {
                            foreach (var slot in currentEmployeeShifts)
                            {
                                if (slot.data.Shift_Code != shiftCode)
                                {
                                    if (dailyRecAdded)
                                    {
                                        DailyRecordsRepository.Instance.CreateDailyRecord(clockNo, shiftDate, slot.data.Shift_Code, 0M, slot.data.Day_OT_Group_Code, slot.data.Day_Assignment_Type);
                                        dailyRecAdded = false;
                                    }
                                    if (shiftRecAdded)
                                    {
                                        Shift_RecordsRepository.Instance.CreateShiftRecord(clockNo, shiftDate, slot.data.Shift_Code, shiftDate.Date.GetWeekOfYearDefault(), slot.data.Shift_SeqNo, slot.data.Day_Assignment_Type, slot.data.Shift_OT_Group_Code,
                                            ProcessShiftRota_GetTolerance(slot.data.Day_Assignment_Type, sched, tolBefore, slot.data.Shift_Tolerance_Before), ProcessShiftRota_GetTolerance(slot.data.Day_Assignment_Type, sched, tolAfter, slot.data.Shift_Tolerance_After));
                                    }
                                }
                                else
                                {
                                    ctr = slot.data.Shift_SeqNo;
                                }
                            }
                        }
                        else
                        {
                            // The list is fetched again without the rota filter, so that the
                            // target's sequence number is found among all of the day's shifts.
                            shiftRecordsList = Shift_RecordsRepository.Instance.GetListAllShiftRecords(clockNo, shiftDate, null, false);

                            if (shiftRecordsList != null && shiftRecordsList.Count > 0)
                            {
                                ctr = (shiftRecordsList.FirstOrDefault(r => r.data.SHR_WKD_Code == shiftCode) ?? shiftRecordsList[0]).data.SHR_SeqNo;
                            }

                            // The target shift is removed so it can be recreated; its sequence
                            // number is taken from its own record, or else the first, before deletion.
                            Shift_RecordsRepository.Instance.DeleteForClockNoShiftAndShiftDate(clockNo, shiftCode, shiftDate);
                        }

                        // If removing the target left the day with no shifts, the new shift starts
                        // at sequence 1 as a fresh day with assignment 'S'.
                        if (!shiftRecAdded)
                        {
                            shiftRecordsList = Shift_RecordsRepository.Instance.GetListAllShiftRecords(clockNo, shiftDate, null, false);

                            if (shiftRecordsList == null || shiftRecordsList.Count == 0)
                            {
                                ctr = 1;

                                shiftRecAdded = true;

                                shiftAssignment = 'S';
                            }
                        }

                        // A single shift is created from a WorkingDays record. Nothing happens if
                        // the code has no such record.
                        if (selection == "Shift")
                        {
                            WorkingDays workingDay = new WorkingDays(rotaCode);
                            if (workingDay.HasData())
                            {
                                if (dailyRecAdded)
                                {
                                    DailyRecordsRepository.Instance.CreateDailyRecord(clockNo, shiftDate, rotaCode, 0M, overtimeGroupCode, shiftAssignment);
                                    dailyRecAdded = false;
                                }
                                else
                                {
                                    // The daily record's shift is replaced only when the new shift
                                    // is first in the sequence (ctr 1). Otherwise null is passed
                                    // for it.
                                    DailyRecordsRepository.Instance.UpdateDailyShiftAndAssignmentTypeForClockNoAndShiftDate(clockNo, shiftDate, shiftAssignment, ctr == 1 ? rotaCode : null);
                                }

                                shiftRecordsList = Shift_RecordsRepository.Instance.GetListAllShiftRecords(clockNo, shiftDate, rotaCode, false);

                                // No duplicate is created if the shift already exists for the day.
                                // When not scheduled, the tolerance times default to one hour
                                // before the start and one hour after the finish.
                                if (shiftRecordsList == null || shiftRecordsList.Count == 0)
                                {

                                    Shift_RecordsRepository.Instance.CreateShiftRecord(clockNo, shiftDate, rotaCode, shiftDate.Date.GetWeekOfYearDefault(), ctr, shiftAssignment, workingDay.data.WKD_OVG_Code,
                                        ProcessShiftRota_GetTolerance(shiftAssignment, sched, tolBefore, workingDay.data.WKD_Start.Value.AddHours(-1)), ProcessShiftRota_GetTolerance(shiftAssignment, sched, tolAfter, workingDay.data.WKD_Finish.Value.AddHours(1)));
                                }
                            }
                        }
                        // For a rota, insertion starts at sequence 1 unless an earlier step set
                        // ctr.
                        if (selection == "Rota")
                        {
                            rota = true;
                            if (ctr == 0)
                            {
                                ctr = 1;
                            }
                            List<isys_itime_GetRotaDateShiftSet> rotaSet = welrobex_itime_GetRotaDateShiftSetRepository.Instance.GetRotaDateShiftSet(rotaCode, shiftDate);
                            foreach (isys_itime_GetRotaDateShiftSet item in rotaSet)
                            {
                                // Rota shifts that already exist on the day are skipped.
                                shiftRecordsList = Shift_RecordsRepository.Instance.GetListAllShiftRecords(clockNo, shiftDate, item.data.Shift_WKD_Code, false);

                                if (shiftRecordsList == null || shiftRecordsList.Count == 0)
                                {
                                    // All of the day's shifts are read before the insert so that
                                    // their sequence numbers can be moved up afterwards.
                                    shiftRecordsList = Shift_RecordsRepository.Instance.GetListAllShiftRecords(clockNo, shiftDate, null, false);

                                    // The rota flag is cleared after the first insertion, so one
                                    // call adds at most one missing rota shift.
                                    if (rota)
                                    {
                                        if (dailyRecAdded)
                                        {
                                            // At sequence 1 the daily record takes the new rota
                                            // shift; otherwise it takes the shift code of the
                                            // first existing record.
                                            DailyRecordsRepository.Instance.CreateDailyRecord(clockNo, shiftDate, ctr == 1 ? item.data.Shift_WKD_Code : shiftRecordsList[0].data.SHR_WKD_Code, 0M, item.data.Day_OT_Group_Code, shiftAssignment);
                                            dailyRecAdded = false;
                                        }
                                        else
                                        {
                                            DailyRecordsRepository.Instance.UpdateDailyShiftAndAssignmentTypeForClockNoAndShiftDate(clockNo, shiftDate, shiftAssignment, ctr == 1 ? item.data.Shift_WKD_Code : null, item.data.Day_OT_Group_Code);
                                        }

                                        rota = false;

                                        Shift_RecordsRepository.Instance.CreateShiftRecord(clockNo, shiftDate, item.data.Shift_WKD_Code, shiftDate.Date.GetWeekOfYearDefault(), ctr, shiftAssignment, item.data.Shift_OT_Group_Code,
                                            ProcessShiftRota_GetTolerance(shiftAssignment, sched, tolBefore, item.data.Shift_Tolerance_Before), ProcessShiftRota_GetTolerance(shiftAssignment, sched, tolAfter, item.data.Shift_Tolerance_After));

                                        // Existing shifts at or after the new position move up.
                                        // With ctr 1 before the insert and existing records at 2
                                        // and 3, ctr becomes 2, and the records are renumbered 3
                                        // and 4 in the order they are listed.
                                        ctr++;

                                        int seq = ctr;
                                        foreach (Shift_Records shiftRecord in shiftRecordsList)
                                        {
                                            if (shiftRecord.data.SHR_SeqNo >= ctr)
                                            {
                                                seq++;
                                                Shift_RecordsRepository.Instance.UpdateShiftScheduledSeqNo(clockNo, shiftDate, shiftRecord.data.SHR_WKD_Code, seq);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the absences for one shift on one day with a raw DELETE. shiftDate is cut to
        /// midnight to match the stored dates.
        /// </summary>
        public void DeleteAbsenteeRecord(int clockNo, DateTime shiftDate, string wkdCode)
        {
            List<DataParameter> lstDataParameters = new List<DataParameter>();
            lstDataParameters.Add(new DataParameter("@clockNo", clockNo));
            lstDataParameters.Add(new DataParameter("@shiftDate", shiftDate.Date));
            lstDataParameters.Add(new DataParameter("@wkdCode", wkdCode));

            string query = "DELETE FROM [Absentee Records] WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date = @shiftDate AND ABR_WKD_Code = @wkdCode";
            DataLayer.GetDataLayer.ExecuteRawQuery(query, lstDataParameters.ToArray());
        }

        /// <summary>
        /// Returns true with a message when the rota is blank, has no shifts on the date, or (when
        /// a shift code is given) uses a different assignment type from the current one. Otherwise
        /// it adopts the rota's first assignment type through the ref parameter.
        /// </summary>
        private bool ProcessShiftRota_CheckRota(string rotaCode, DateTime shiftDate, string shiftCode, ref char shiftAssignment, out string message)
        {
            message = "";

            if (string.IsNullOrWhiteSpace(rotaCode))
            {
                message = LanguageHelper.Get("No rota found");
            }
            else
            {
                List<isys_itime_GetRotaDateShiftSet> rotaDateShiftRecord = welrobex_itime_GetRotaDateShiftSetRepository.Instance.GetRotaDateShiftSet(rotaCode, shiftDate);

                if (rotaDateShiftRecord.Count > 0)
                {
                    if (shiftCode != "" && rotaDateShiftRecord[0].data.Day_Assignment_Type != shiftAssignment)
                    {
                        message = LanguageHelper.Get("Cannot mix shift tolerance and sequence types. Replace whole day using calendar view");
                    }
                    else
                    {
                        shiftAssignment = rotaDateShiftRecord[0].data.Day_Assignment_Type;
                    }
                }
                else
                {
                    message = LanguageHelper.Get("Cannot find valid shifts in rota");
                }
            }
            return message != "";
        }

        /// <summary>
        /// Blocks the change when matching shift records exist, fetched with the final argument
        /// true, and the SHIFT_CHANGE admin setting is off. A blank shiftCode is passed as null so
        /// that all of the day's shifts are checked.
        /// </summary>
        private bool ProcessShiftRota_CheckShift(int clockNo, DateTime shiftDate, string shiftCode, out string message, bool exception, out bool isCheckShift)
        {
            message = "";
            isCheckShift = false;
            if (Shift_RecordsRepository.Instance.GetListAllShiftRecords(clockNo, shiftDate, shiftCode == "" ? null : shiftCode, true).Count > 0 && !AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.SHIFT_CHANGE))
            {
                if (!exception)
                {
                    message = LanguageHelper.Get("Cannot update shift, clocking records already exist");
                }
                isCheckShift = true;
            }
            return message != "";
        }

        /// <summary>
        /// Same rule as ProcessShiftRota_CheckShift, applied to the day's absences. Those are
        /// limited to shiftCode when it is not blank.
        /// </summary>
        private bool ProcessShiftRota_CheckAbsentee(int clockNo, DateTime shiftDate, string shiftCode, out string message, bool exception, out bool isCheckAbsentee)
        {
            message = "";
            isCheckAbsentee = false;
            List<AbsenteeRecords> lstAbsenteeRecords = null;
            if (shiftCode != "")
            {
                lstAbsenteeRecords = GetListAbsenteeRecordsForClockNoDateRangeAndShift(clockNo, shiftDate, shiftDate, shiftCode);
            }
            else
            {
                lstAbsenteeRecords = GetListAbsenteeRecordsForClockNoDateRange(clockNo, shiftDate, shiftDate);
            }

            if (lstAbsenteeRecords.Count > 0 && !AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.SHIFT_CHANGE))
            {
                if (!exception)
                {
                    message = LanguageHelper.Get("Cannot update shift, absence records already exist");
                }
                isCheckAbsentee = true;
            }
            return message != "";
        }

        /// <summary>
        /// Tolerances apply only to assignment type 'T'; every other type gets midnight on
        /// 1900-01-01. Scheduled days parse the tolerance string, and others take the time of day
        /// from toleranceNonSched. For example, "07:30" gives 1900-01-01 07:30.
        /// </summary>
        private DateTime ProcessShiftRota_GetTolerance(char assignmentType, bool sched, string tolerance, DateTime? toleranceNonSched)
        {
            DateTime time = new DateTime(1900, 1, 1, 0, 0, 0);

            if (assignmentType == 'T')
            {
                time += sched ? Convert.ToDateTime(tolerance).TimeOfDay : toleranceNonSched.Value.TimeOfDay;
            }
            return time;
        }

        #region Common/Processing methods needed for other functions

        /// <summary>
        /// Used in working plan records for checking not overlapping records
        /// </summary>
        public AbsenteeRecords GetFullAbsenteeRecordForDate(int ClockNo, DateTime shiftdate)
        {
            // A full day is period 'D' or custom period 'C' with ABR_Days 1, which is how
            // WriteAbsenteeRecord stores period 'X'. Half-day records are not returned.
            return DataLayer.GetDataLayer.GetObject<AbsenteeRecordsDTO>(null, null, null, "WHERE ABR_Clock_No = @ClockNo AND ABR_Shift_Date = @shiftdate AND (ABR_Period = 'D' OR (ABR_Period='C' AND ABR_Days = 1))", null, new DataParameter("ClockNo", ClockNo), new DataParameter("shiftdate", shiftdate)).Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }

        /// <summary>
        /// Check the absentee Records already exist 
        /// </summary>
        public bool CheckIfAbsenteeExist(int ClockNo, DateTime shiftdate)
        {
            // Because the lookup takes only full-day records, a half-day absence makes this return
            // false.
            AbsenteeRecords Absentee = GetFullAbsenteeRecordForDate(ClockNo, shiftdate);
            if (Absentee == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// To authorise the given record from Absentee Records.
        /// </summary>
        /// <param name="abrID">id of Absentee Record</param>
        /// <param name="auth1">Authorize1</param>
        /// <param name="auth2">Authorize2</param>
        /// <returns>results of authorization</returns>
        public bool authoriseAbsenteeRecords(int abrID, bool auth1, bool auth2)
        {
            System.String l_query_str;
            List<DataParameter> lstDataParameters = new List<DataParameter>();
            lstDataParameters.Add(new DataParameter("@abrID", abrID));
            lstDataParameters.Add(new DataParameter("@username", iTimeSettingsHelper.GetiTimeUserName()));

            // An id of 0 or less, or both flags false, changes nothing. The method returns true in
            // every case.
            if (abrID > 0)
            {
                // Both flags update both authorisation columns; a single flag updates only its own
                // column. Each update also stamps the current user name.
                if (auth1 || auth2)
                {
                    if (auth1 && auth2 == true)
                    {
                        l_query_str = "UPDATE [Absentee Records] SET ABR_Is_Authorised1 = '', ABR_Is_Authorised2 = '', ABR_User_Id=@username WHERE ABR_Id = @abrID";
                    }
                    else if (auth1)
                    {
                        l_query_str = "UPDATE [Absentee Records] SET ABR_Is_Authorised1 = '',  ABR_User_Id=@username WHERE ABR_Id = @abrID";
                    }
                    else
                    {
                        l_query_str = "UPDATE [Absentee Records] SET ABR_Is_Authorised2 = '', ABR_User_Id=@username WHERE ABR_Id = @abrID";
                    }
                    DataLayer.GetDataLayer.ExecuteRawQuery(l_query_str, lstDataParameters.ToArray());
                }
            }

            return true;
        }

        /// <summary>
        /// Set the given record in Absentee Records to not authorized
        /// </summary>
        /// <param name="abrID">id of Absentee Record</param>
        public bool UnauthoriseAbsenteeRecords(int abrID)
        {
            List<DataParameter> lstDataParameters = new List<DataParameter>();
            lstDataParameters.Add(new DataParameter("@abrID", abrID));
            lstDataParameters.Add(new DataParameter("@username", iTimeSettingsHelper.GetiTimeUserName()));

            // The update is skipped for an id of 0 or less, and the method returns true in every
            // case.
            if (abrID > 0)
            {
                string query = "UPDATE [Absentee Records] SET ABR_Is_Authorised1 = 'Y', ABR_Is_Authorised2 = 'Y', ABR_User_Id=@username WHERE ABR_Id = @abrID";
                DataLayer.GetDataLayer.ExecuteRawQuery(query, lstDataParameters.ToArray());
            }


            return true;
        }


        /// <summary>
        /// return the Absenteerecord by specified clockno,shiftdate and wkdCode
        /// </summary>
        public AbsenteeRecords GetAbsenteeRecordByClockNoShiftDateAndWKDCode(int clockNo, string wkdCode, DateTime shiftDate)
        {
            List<DataParameter> lstDataParameter = new List<DataParameter> { new DataParameter("@clockNo", clockNo),
                                                                             new DataParameter("@wkdCode", (String)wkdCode),
                                                                             new DataParameter("@shiftDate", shiftDate.Date)
                                                };

            // Matches one shift on one date; shiftDate is cut to midnight. transfer_ABQ2ABR uses a
            // null result to mean that no absence remains on the shift.
            string whereClause = "WHERE ABR_Clock_No = @clockNo AND ABR_WKD_Code = @wkdCode AND ABR_Shift_Date = @shiftDate";

            return DataLayer.GetDataLayer.GetObject<AbsenteeRecordsDTO>(null, null, null, whereClause, null, lstDataParameter.ToArray()).Wrap<AbsenteeRecords, AbsenteeRecordsDTO>();
        }


        /// <summary>
        /// To transfer one record from the Absentee Request Table to Absentee Record Table
        /// </summary>
        /// <param name="p_ARId">Id of Record to Transfer</param>
        /// <param name="p_mode">Mode to Accept or to Refuse.  0 - Accept  1 - Refuse</param>
        /// <param name="p_ReqType">Type of request for notification message</param>
        /// <returns>results</returns>
        public bool transfer_ABQ2ABR(int p_mode, int p_ARId, System.String p_ReqType)
        {
            System.String l_AR_Type = "";
            System.String l_AR_Code2 = "";
            System.String l_mins;
            System.DateTime l_notifyDate;
            System.DateTime l_endDate;
            System.String l_Notes;
            int l_status_ind = 0;
            bool result = false;
            System.DateTime l_start_date_dcm;
            System.DateTime l_finish_date_dcm;
            // Mode 0 accepts the request through AbsenteeProcessDateRepository.ProcessDate; any
            // other mode refuses it. After a success the request and its daily notes are deleted.
            // The shift is tidied when no absence was left on it.
            AbsenteeRequest l_objAR = AbsenteeRequestRepository.Instance.FromKey(p_ARId);

            // Start and finish combine the request's date column with the time of day from its
            // time column.
            l_start_date_dcm = Convert.ToDateTime(l_objAR.data.ABQ_Start_Date).Date + Convert.ToDateTime(l_objAR.data.ABQ_Start_Time).TimeOfDay;
            l_finish_date_dcm = Convert.ToDateTime(l_objAR.data.ABQ_Finish_Date).Date + Convert.ToDateTime(l_objAR.data.ABQ_Finish_Time).TimeOfDay;

            if (l_objAR.HasData())
            {
                int l_ABQ_Code = (int)l_objAR.data.ABQ_Code;
                int l_ABQ_Code2 = (int)l_objAR.data.ABQ_Code2;
                // The type code selects a label and a name. A positive ABQ_Code2 uses the matching
                // sub type table, and otherwise ABQ_Code is used. Type "H" always uses ABQ_Code. A
                // code with no type row leaves the name null.
                switch (l_objAR.data.ABQ_Type.Trim())
                {
                    case "H": l_AR_Type = "Holiday"; l_AR_Code2 = HolidayTypesRepository.Instance.FromCode(l_ABQ_Code)?.data?.HLT_Name.Trim(); break;
                    case "S":
                        {
                            if (l_objAR.data.ABQ_Code2 > 0) { l_AR_Type = "Sub Sick(Unpaid)"; l_AR_Code2 = SubSickTypesRepository.Instance.FromCode(l_ABQ_Code2)?.data?.SST_Name.Trim(); }
                            else { l_AR_Type = "Sick(Unpaid)"; l_AR_Code2 = SickTypesRepository.Instance.FromCode(l_ABQ_Code)?.data?.SKT_Name.Trim(); }
                            break;
                        }
                    case "Sp":
                        {
                            if (l_objAR.data.ABQ_Code2 > 0) { l_AR_Type = "Sub Sick(Paid)"; l_AR_Code2 = SubSickPaidRepository.Instance.FromCode(l_ABQ_Code2)?.data?.SSP_Name.Trim(); }
                            else { l_AR_Type = "Sick(Paid)"; l_AR_Code2 = SickPaidRepository.Instance.FromCode(l_ABQ_Code)?.data?.SKP_Name.Trim(); }
                            break;
                        }
                    case "A":
                        {
                            if (l_objAR.data.ABQ_Code2 > 0) { l_AR_Type = "Sub Absent(Unpaid)"; l_AR_Code2 = SubAbsenceTypesRepository.Instance.FromCode(l_ABQ_Code2)?.data?.SAT_Name.Trim(); }
                            else { l_AR_Type = "Absent(Unpaid)"; l_AR_Code2 = AbsenceTypesRepository.Instance.FromCode(l_ABQ_Code)?.data?.ABT_Name.Trim(); }
                            break;
                        }
                    case "Ap":
                        {
                            if (l_objAR.data.ABQ_Code2 > 0) { l_AR_Type = "Sub Absent(Paid)"; l_AR_Code2 = SubAbsencePaidRepository.Instance.FromCode(l_ABQ_Code2)?.data?.SAP_Name.Trim(); }
                            else { l_AR_Type = "Absent(Paid)"; l_AR_Code2 = AbsencePaidRepository.Instance.FromCode(l_ABQ_Code)?.data?.ABP_Name.Trim(); }
                            break;
                        }
                }
            }

            l_Notes = "";

            // Unpaid sick "S" and unpaid absence "A" report ABQ_Time_Unpaid; other types report
            // ABQ_Time.
            if (l_objAR.data.ABQ_Type == "S" || l_objAR.data.ABQ_Type == "A")
            {
                l_mins = this.Convert_To_Time(l_objAR.data.ABQ_Time_Unpaid);
            }
            else
            {
                l_mins = this.Convert_To_Time(l_objAR.data.ABQ_Time);
            }
            switch (Convert.ToString(l_objAR.data.ABQ_Period))
            {
                case "D": { l_Notes = " " + "(shift "; break; }
                case "M": { l_Notes = " " + "(1st Half "; break; }
                case "A": { l_Notes = " " + "(2nd Half "; break; }
                case "C": { l_Notes = " " + "(Custom"; if (l_objAR.data.ABQ_Days == 1) { l_Notes = l_Notes + " " + "Full Shift"; break; } break; }
                case "X": { l_Notes = " " + "(Custom Full Shift"; break; }
            }
            // Half-day periods, and custom periods that are not exactly 1 day, add " Half Shift".
            // For a holiday on period 'M' with 240 minutes the text becomes "Holiday : <name> (1st
            // Half  Half Shift : Time 4:0) - [<shift>]".
            if ((l_objAR.data.ABQ_Period == 'M') || (l_objAR.data.ABQ_Period == 'A') || (l_objAR.data.ABQ_Period == 'C' && l_objAR.data.ABQ_Days != 1))
            {
                l_Notes = l_Notes + " " + "Half Shift";
            }

            l_Notes = l_AR_Type + " : " + l_AR_Code2 + l_Notes + " : Time " + l_mins + ") - [" + l_objAR.data.ABQ_WKD_Code + "]";
            // On accept the built description is replaced by the request's own notes, or by an
            // empty string.
            if (p_mode == 0)
            {
                // An unset start or finish, the DateTime minimum, is replaced by the current time.
                // The test compares against DateTime.MinValue directly.
                if (l_start_date_dcm == DateTime.MinValue) { l_notifyDate = DateTime.Now; } else { l_notifyDate = l_start_date_dcm; }
                if (l_finish_date_dcm == DateTime.MinValue) { l_endDate = DateTime.Now; } else { l_endDate = l_finish_date_dcm; }
                if (l_objAR.data.ABQ_Notes == null) { l_Notes = ""; } else { l_Notes = l_objAR.data.ABQ_Notes; }
                // ProcessDate gets id 0 and the request's fields. The transfer counts as
                // successful only when the returned status is non-zero.
                AbsenteeProcessDateRepository.Instance.ProcessDate(0, (int)l_objAR.data.ABQ_Clock_No, (DateTime)l_objAR.data.ABQ_Shift_Date, l_AR_Type, l_AR_Code2, (char)l_objAR.data.ABQ_Period, (int)l_objAR.data.ABQ_Time, Convert.ToChar(l_objAR.data.ABQ_Flag), l_notifyDate, l_endDate, l_Notes, l_objAR.data.ABQ_Bonus != null ? (decimal)l_objAR.data.ABQ_Bonus : 0M, 1, Convert.ToString(l_objAR.data.ABQ_WKD_Code), out l_status_ind);
                if (l_status_ind != 0) { result = true; }
            }
            else
            {
                // Refusing always succeeds. A refused holiday is also recorded as refused.
                result = true;
                if (l_objAR.data.ABQ_Type.Trim() == "H")
                {
                    Refused_HolidayRepository.Instance.InsertRefusedHoliday((int)l_objAR.data.ABQ_Clock_No, (DateTime)l_objAR.data.ABQ_Shift_Date, (int)l_objAR.data.ABQ_Code, 0);
                }
            }

            if (result)
            {
                // After either outcome, the request and its "REQ" daily notes are removed.
                AbsenteeRequestRepository.Instance.DeleteAbsenteeRequestByAriId(p_ARId);
                var Origin = "REQ";
                Daily_NotesRepository.Instance.DeleteDailyNotesByIdAndOrigin(Origin, p_ARId);
                // If no absence exists on the request's shift after processing, that shift's shift
                // record and daily record are deleted.
                if (Instance.GetAbsenteeRecordByClockNoShiftDateAndWKDCode((int)l_objAR.data.ABQ_Clock_No, l_objAR.data.ABQ_WKD_Code, (DateTime)l_objAR.data.ABQ_Shift_Date) == null)
                {
                    Shift_RecordsRepository.Instance.DeleteForClockNoShiftAndShiftDate((int)l_objAR.data.ABQ_Clock_No, l_objAR.data.ABQ_WKD_Code, (DateTime)l_objAR.data.ABQ_Shift_Date);
                    DailyRecordsRepository.Instance.DeleteDailyRecordByClockNoAndShiftCodeAndWKDCode((int)l_objAR.data.ABQ_Clock_No, l_objAR.data.ABQ_WKD_Code, (DateTime)l_objAR.data.ABQ_Shift_Date);
                }
                Employees l_Employees = new Employees((int)l_objAR.data.ABQ_Clock_No);
                p_ARId = 0;
                if (DBXConfigRepository.Instance.IsLicenced(DBXLicenceType.Licence_Module_SS))
                {
                    if (l_Employees.data.EMP_SS_Employee.ToString() == "Y" || l_Employees.data.EMP_SS_Employee.ToString() == "E")
                    {
                        if (l_AR_Type == "Absent") { l_AR_Type = "Absence"; }
                        p_ReqType = l_AR_Type + " : " + l_AR_Code2 + l_Notes;
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///To Convert from the given paramater to a string as time
        /// </summary>
        public System.String Convert_To_Time(object time)
        {
            // Turns minutes into hours and minutes without zero padding: 0 gives "00:00" and 125
            // gives "2:5".
            String result_time = "";
            int l_time = Convert.ToInt32(time);
            if (l_time == 0)
            { result_time = Convert.ToString("00:00"); }
            else if (l_time > 0)
            { result_time = Convert.ToString((l_time / 60).ToString() + ":" + (l_time % 60).ToString()); }
            else if (l_time < 0)
            { time = Math.Abs(l_time); result_time = Convert.ToString((l_time / 60).ToString() + ":" + (l_time % 60).ToString()); }
            return result_time;
        }

        /// <summary>
        /// this method will be to process the selected menu request or approve request
        /// </summary>
        public bool processMenuRequest(string p_key, int p_clockno, System.DateTime p_shiftdate, System.String p_ReqType, System.String p_WKD_Code)
        {
            // Only the key "Approve Request" accepts; any other key refuses.
            int l_state;
            bool result = false;
            System.String l_message = string.Empty;
            if (p_key == "Approve Request")
            { l_state = 0; }
            else { l_state = 1; }
            // Every request for the clock number, date and shift is transferred. The result
            // reflects only the last transfer, and it is false when there are no requests.
            foreach (AbsenteeRequest l_request in AbsenteeRequestRepository.Instance.FromClockNumberDatesWkd_code(p_clockno, p_shiftdate, p_shiftdate, p_WKD_Code))
            {
                result = transfer_ABQ2ABR(l_state, l_request.data.ABQ_Id, l_message);
                p_ReqType = p_ReqType + "<li>" + p_shiftdate.Date.ToString() + " : " + l_message + "</li>";
            }
            return result;
        }
        #endregion
    }
}
