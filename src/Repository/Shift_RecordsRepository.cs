/*
 * Reads, inserts, updates and deletes rows of the [Shift_Records] table for one clock number at a
 * time. Each call is narrowed to a shift date or date range, and often to a shift (WKD) code as
 * well. A single shared instance is reached through Instance, which creates it lazily under a lock
 * and lets its setter replace it. Reads go through DataLayer.GetDataLayer as DTO queries and
 * become business objects through Wrap. Writes run parameterized SQL through ExecuteRawQuery or
 * save a new Shift_Records object. Start, finish and tolerance times are written as times of day
 * on a fixed base date, 1901-01-01 or 1900-01-01 depending on the method.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

#nullable disable
namespace iTimeBusinessLayer.Repository
{
    public sealed class Shift_RecordsRepository : IShift_RecordsRepository
    {
        /// <summary>
        /// Lock object used only while the first instance is being created, so concurrent first
        /// calls to Instance build one repository between them.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Volatile so that a thread reading instance outside the lock sees a reference another
        /// thread has fully published; it is set either lazily by the getter or directly by the
        /// setter.
        /// </summary>
        private static volatile IShift_RecordsRepository instance;

        private Shift_RecordsRepository() { }

        /// <summary>
        /// Shared access point for the repository; CheckIsShiftOT in this class also goes through
        /// it, so an implementation assigned via the setter answers that lookup too.
        /// </summary>
        public static IShift_RecordsRepository Instance
        {
            get
            {
                // Fast path: once an instance exists, the getter returns it without taking the
                // lock.
                if(instance == null)
                {
                    lock(syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance between the first check and acquiring the lock; without
                        // this second test two repositories could be built.
                        if(instance == null)
                            instance = new Shift_RecordsRepository();
                    }
                }

                return instance;
            }
            // Not guarded by the lock; assigning null makes the next get build a fresh
            // Shift_RecordsRepository.
            set { instance = value; }
        }

        /// <summary>
        /// BETWEEN includes both ends, so startDate 1 March and finishDate 7 March return shifts
        /// dated 1 through 7 March inclusive. They are sorted by date and then start time, which
        /// keeps several shifts on one day in time order. Both dates are passed as given, not cut
        /// to .Date as in the single-date methods below.
        /// </summary>
        public List<Shift_Records> GetShiftRecords(int clockNo, DateTime startDate, DateTime finishDate)
        {
            return DataLayer.GetDataLayer.GetObjectList<Shift_RecordsDTO>(null, null, "WHERE (SHR_Shift_Date BETWEEN @From_Shift_Date AND @To_Shift_Date) AND SHR_Clock_No = @ClockNo ORDER BY SHR_Shift_Date,SHR_Start_Time", null,   new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input), new DataParameter("From_Shift_Date", startDate, DataParameter.ParamDirection.Input), new DataParameter("To_Shift_Date", finishDate, DataParameter.ParamDirection.Input)).Wrap();
        }


        /// <summary>
        /// Passes no WHERE text, only three parameters named after the key columns: clock number,
        /// shift date and WKD code. GetShrWkdCodeForContractedShift looks up the same key with an
        /// explicit WHERE clause. CheckIsShiftOT treats a null result as no scheduled shift.
        /// </summary>
        public Shift_Records GetShiftScheduled(int Clock_No, DateTime Shift_Date, string WKD_Code)
        {
            return DataLayer.GetDataLayer.GetObject<Shift_RecordsDTO>(null, null, null, null, null, new DataParameter("SHR_Clock_No", Clock_No, DataParameter.ParamDirection.Input), new DataParameter("SHR_Shift_Date", Shift_Date, DataParameter.ParamDirection.Input), new DataParameter("SHR_WKD_Code", WKD_Code, DataParameter.ParamDirection.Input)).Wrap();
        }

        public void CreateShiftRecord(ShiftSets shiftset, int weekno)
        {
            // The nested data initializer sets members on the data object the constructor already
            // created rather than replacing it. Start and finish keep only their time of day:
            // ToShortTimeString (current-culture short pattern, no seconds) is appended to
            // 1901-01-01 and parsed back, so a 14:30:45 start on any date is stored as 1901-01-01
            // 14:30.
            new Shift_Records(shiftset.data.ClockNo, shiftset.data.ShiftDate, shiftset.data.Shift_Code, weekno)
            {
                data =
                {
                    SHR_Start_Time =  Convert.ToDateTime("1901-01-01 " + shiftset.data.Shift_StartTime.ToShortTimeString()),
                    SHR_Finish_Time = Convert.ToDateTime("1901-01-01 " +  shiftset.data.Shift_FinishTime.ToShortTimeString()),
                    SHR_SeqNo = (Int16)shiftset.data.Shift_SeqNo,
                    SHR_Tolerance_Before = shiftset.data.Shift_Tolerance_Before,
                    SHR_Tolerance_After = shiftset.data.Shift_Tolerance_After
                }
            }.SaveRecord();
        }

        /// <summary>
        /// Builds a record from loose values and saves it through data.Save, stamping the creation
        /// date with local DateTime.Now. Unlike the ShiftSets overload, it sets no start or finish
        /// time.
        /// </summary>
        public void CreateShiftRecord(int clockNo, DateTime shiftDate, string shiftCode, int weekNo, int sequenceNo, char assignmentType, string ogsCode, DateTime tolleranceBefore, DateTime tolleranceAfter)
        {
            Shift_Records newRecord = new Shift_Records(clockNo, shiftDate, shiftCode, weekNo);

            newRecord.data.SHR_SeqNo = sequenceNo;
            newRecord.data.SHR_OGS_Code = ogsCode;
            newRecord.data.SHR_Creation_Date = DateTime.Now;

            // The tolerance arguments are stored only for assignment type 'T'; for any other type
            // they are ignored and the record keeps the tolerances the constructor left.
            if(assignmentType == 'T') // If Tolerance
            {
                newRecord.data.SHR_Tolerance_Before = tolleranceBefore;
                newRecord.data.SHR_Tolerance_After = tolleranceAfter;
            }

            newRecord.data.Save();
        }

        /// <summary>
        /// Changes the sequence number of the shift identified by clock number, date and WKD code;
        /// every row sharing that key is updated.
        /// </summary>
        public void UpdateShiftScheduledSeqNo(int SHR_Clock_No, DateTime SHR_Shift_Date, string SHR_WKD_Code, int SHR_SeqNo)
        {
            string sql = "UPDATE [Shift_Records] SET SHR_SeqNo = @SHR_SeqNo WHERE SHR_Clock_No = @SHR_Clock_No AND SHR_Shift_Date = @SHR_Shift_Date AND SHR_WKD_Code = @SHR_WKD_Code";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql,
                new DataParameter("SHR_Clock_No", SHR_Clock_No, DataParameter.ParamDirection.Input),
                new DataParameter("SHR_Shift_Date", SHR_Shift_Date, DataParameter.ParamDirection.Input),
                new DataParameter("SHR_WKD_Code", SHR_WKD_Code, DataParameter.ParamDirection.Input),
                new DataParameter("SHR_SeqNo", SHR_SeqNo, DataParameter.ParamDirection.Input));
        }

        public void UpdateShiftScheduledShift(int SHR_Clock_No, DateTime SHR_Shift_Date, string SHR_WKD_Code, string newShiftCode)
        {
            DateTime setDate = Convert.ToDateTime("1901-01-01");
            string sql = "UPDATE [Shift_Records] SET SHR_WKD_Code = @NoCoverShift, SHR_Tolerance_Before = @setDate, SHR_Tolerance_After = @setDate WHERE SHR_Clock_No = @SHR_Clock_No AND SHR_Shift_Date = @SHR_Shift_Date AND SHR_WKD_Code = @SHR_WKD_Code";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql,
                new DataParameter("SHR_Clock_No", SHR_Clock_No, DataParameter.ParamDirection.Input),
                new DataParameter("SHR_Shift_Date", SHR_Shift_Date, DataParameter.ParamDirection.Input),
                new DataParameter("SHR_WKD_Code", SHR_WKD_Code, DataParameter.ParamDirection.Input),
                new DataParameter("NoCoverShift", newShiftCode, DataParameter.ParamDirection.Input),
                new DataParameter("setDate", setDate, DataParameter.ParamDirection.Input));
        }

        /// <summary>
        /// Deletes only the rows for this one WKD code; DeleteForClockNoAndShiftDate removes every
        /// shift on the date instead.
        /// </summary>
        public void DeleteShiftScheduled(int SHR_Clock_No, DateTime SHR_Shift_Date, string SHR_WKD_Code)
        {
            string sql = "DELETE [Shift_Records] WHERE SHR_Clock_No = @SHR_Clock_No AND SHR_Shift_Date = @SHR_Shift_Date AND SHR_WKD_Code = @SHR_WKD_Code";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql,
                new DataParameter("SHR_Clock_No", SHR_Clock_No, DataParameter.ParamDirection.Input),
                new DataParameter("SHR_Shift_Date", SHR_Shift_Date, DataParameter.ParamDirection.Input),
                new DataParameter("SHR_WKD_Code", SHR_WKD_Code, DataParameter.ParamDirection.Input));
        }

        /// <summary>
        /// True only when a scheduled record exists for the key and its OGS code holds non-blank
        /// text. A missing record, or a null, empty or whitespace-only code, gives false. The
        /// lookup goes through Instance, so a replacement assigned via the setter answers it.
        /// </summary>
        public bool CheckIsShiftOT(int ClockNumber, DateTime ShiftDate, string ShiftCode)
        {
            bool result = false;

            Shift_Records shift = Instance.GetShiftScheduled(ClockNumber, ShiftDate, ShiftCode);

            if(shift != null && !string.IsNullOrWhiteSpace(shift.data.SHR_OGS_Code))
            {
                result = true;
            }

            return result;
        }
        /// <summary>
        /// Runs the same update as update_Shift_OGS_Code, writing code into SHR_OGS_Code for the
        /// row with the given clock number, date and shift code.
        /// </summary>
        public void UpdateShiftOGSCodeForClockNoShiftDateAndShiftCode(int clockNo, DateTime shiftDate, string shiftCode, string code)
        {
            string sql = "UPDATE [Shift_Records] SET SHR_OGS_Code = @code WHERE SHR_Clock_No = @clockNo AND SHR_Shift_Date = @shiftDate AND SHR_WKD_Code = @shiftCode";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql,
                new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input),
                new DataParameter("shiftDate", shiftDate, DataParameter.ParamDirection.Input),
                new DataParameter("shiftCode", shiftCode, DataParameter.ParamDirection.Input),
                new DataParameter("code", code, DataParameter.ParamDirection.Input));
        }

        /// <summary>
        /// Each shift record for the clock and day is inner-joined to its Working Days row, so a
        /// record whose code has no Working Days entry is left out. OUTER APPLY adds
        /// Activity_Count, the number of Activity Records with the same date, code and clock
        /// number; a shift with no activity gets 0. Rows come back in sequence-number order.
        /// </summary>
        public List<Shift_RecordsWorkingDays> GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDate(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            // The time of day is dropped before matching, so a shiftDate of 5 May 09:15 is sent as
            // 5 May 00:00.
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));

            string sql = "SELECT *, [Activity_Count] = ISNULL( [Activity_Count]  , 0 ) " +
                "FROM [Shift_Records] INNER JOIN [Working Days] " +
                "ON WKD_Code = SHR_WKD_Code " +
                "OUTER APPLY ( SELECT [Activity_Count] = COUNT(*) FROM [Activity Records] WHERE SHR_Shift_Date = ACR_Shift_Date AND SHR_WKD_Code = ACR_WKD_Code AND SHR_Clock_No =  ACR_Clock_No) as x " +
                "WHERE SHR_Shift_Date = @shiftDate " +
                "AND SHR_Clock_No = @clockNo " +
                "ORDER BY SHR_SeqNo ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<Shift_RecordsWorkingDaysDTO>(null, sql, null,  parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Same query as the method above with the WKD code added to the filter; it has no ORDER
        /// BY, so the query does not fix the row order.
        /// </summary>
        public List<Shift_RecordsWorkingDays> GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDateAndWKDCode(int clockNo, DateTime shiftDate, string wkdCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("wkdCode", wkdCode, DataParameter.ParamDirection.Input));

            string sql = "SELECT *, [Activity_Count] = ISNULL( [Activity_Count]  , 0 ) " +
                "FROM [Shift_Records] INNER JOIN [Working Days] " +
                "ON WKD_Code = SHR_WKD_Code " +
                "OUTER APPLY ( SELECT [Activity_Count] = COUNT(*) FROM [Activity Records] WHERE SHR_Shift_Date = ACR_Shift_Date AND SHR_WKD_Code = ACR_WKD_Code AND SHR_Clock_No =  ACR_Clock_No) as x " +
                "WHERE SHR_Shift_Date = @shiftDate " +
                "AND SHR_Clock_No = @clockNo " +
                "AND SHR_WKD_Code = @wkdCode";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<Shift_RecordsWorkingDaysDTO>(null, sql, null, parameters.ToArray()).Wrap();
        }

        public void UpdateShiftRecordTolerance(int clockNo, DateTime shiftDate, string shiftCode, string toleranceBefore, string toleranceAfter)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftCode", shiftCode, DataParameter.ParamDirection.Input));
            // Each tolerance string is appended to 1900-01-01 and parsed, so "00:15" becomes
            // 1900-01-01 00:15. This base date differs from the 1901-01-01 used by the create
            // methods and by UpdateShiftScheduledShift. A string Convert.ToDateTime cannot parse
            // throws FormatException before the update runs.
            parameters.Add(new DataParameter("before", Convert.ToDateTime("1900-01-01 " + toleranceBefore), DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("after", Convert.ToDateTime("1900-01-01 " + toleranceAfter), DataParameter.ParamDirection.Input));

            string sql = "UPDATE [Shift_Records] SET SHR_Tolerance_Before = @before, SHR_Tolerance_After = @after WHERE SHR_Clock_No = @clockNo AND SHR_Shift_Date = @shiftDate AND SHR_WKD_Code = @shiftCode";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
        }

        public List<Shift_Records> GetListAllShiftRecords(int clockNo, DateTime shiftDate, string shiftCode, bool startTimesOnly = false)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));
            // Always supplied, but referenced only when the code filter below is added.
            parameters.Add(new DataParameter("shiftCode", shiftCode, DataParameter.ParamDirection.Input));

            // The WHERE text is built piece by piece. A null shiftCode leaves the code filter out
            // and returns every shift on the date, while startTimesOnly drops rows without a start
            // time. For example, shiftCode null and startTimesOnly true give "WHERE SHR_Shift_Date
            // = @shiftDate AND SHR_Clock_No = @clockNo AND SHR_Start_Time IS NOT NULL ORDER BY
            // SHR_SeqNo ASC"; the trailing spaces keep the pieces apart.
            string where = "WHERE SHR_Shift_Date = @shiftDate AND SHR_Clock_No = @clockNo ";
            if(shiftCode != null) where += "AND SHR_WKD_Code = @shiftCode ";
            if(startTimesOnly) where += "AND SHR_Start_Time IS NOT NULL ";
            where += "ORDER BY SHR_SeqNo ASC";

            return DataLayer.GetDataLayer.GetObjectList<Shift_RecordsDTO>(null, null, where, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Removes every shift record the clock number has on that date, whatever its code.
        /// </summary>
        public void DeleteForClockNoAndShiftDate(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));

            string sql = "DELETE FROM Shift_Records WHERE SHR_Clock_No = @clockNo AND SHR_Shift_Date = @shiftDate";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// Removes only the given shift code on that date, leaving the clock number's other shifts
        /// that day in place.
        /// </summary>
        public void DeleteForClockNoShiftAndShiftDate(int clockNo, string shiftCode, DateTime shiftDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftCode", shiftCode, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date, DataParameter.ParamDirection.Input));

            string sql = "DELETE FROM Shift_Records WHERE SHR_Clock_No = @clockNo AND SHR_WKD_Code = @shiftCode AND SHR_Shift_Date = @shiftDate";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// Sets the clocked-late flag on every shift the clock number has on the date, not on one
        /// code alone. shiftDate is passed with its time part rather than as .Date.
        /// </summary>
        public void update_ShiftClockedLate(int clockNo, DateTime shiftDate, Char ClockedLate)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@shiftDate", shiftDate, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@ClockedLate", ClockedLate, DataParameter.ParamDirection.Input));

            string sql = "UPDATE [Shift_Records] SET SHR_Clocked_Late = @ClockedLate WHERE SHR_Clock_No = @clockNo AND SHR_Shift_Date = @shiftDate ";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// Writes the supplied value to SHR_Clocked_Late for one shift code; it does not read or
        /// invert the current value.
        /// </summary>
        public void toggle_ShiftClockedLate(int clockNo, DateTime shiftDate, int ClockedLate ,string SHR_WKD_Code)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@shiftDate", shiftDate, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@ClockedLate", ClockedLate, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@SHR_WKD_Code", SHR_WKD_Code, DataParameter.ParamDirection.Input));

            string sql = "UPDATE [Shift_Records] SET SHR_Clocked_Late = @ClockedLate WHERE SHR_Clock_No = @clockNo AND SHR_Shift_Date = @shiftDate AND SHR_WKD_Code = @SHR_WKD_Code ";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
        }

        /// <summary>
        /// Returns the clock number's shifts on the date that have no OGS code, whether it is
        /// stored as an empty string or as NULL. The date is matched as given, with no .Date
        /// truncation.
        /// </summary>
        public List<Shift_Records> GetShrWkdCode(int Clock_No, DateTime Shift_Date)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@Clock_No", Clock_No, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@Shift_Date", Shift_Date, DataParameter.ParamDirection.Input));

            string sql = "SELECT * FROM Shift_Records WHERE SHR_Clock_No = @Clock_No AND SHR_Shift_Date = @Shift_Date AND (SHR_OGS_Code = '' OR SHR_OGS_Code IS NULL) ";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<Shift_RecordsDTO>(null, sql, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Unlike GetShiftScheduled, spells out the WHERE clause for clock number, date and code,
        /// and returns a single wrapped record.
        /// </summary>
        public Shift_Records GetShrWkdCodeForContractedShift(int Clock_No, DateTime Shift_Date,string SHR_WKD_Code)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@Clock_No", Clock_No, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@Shift_Date", Shift_Date, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@SHR_WKD_Code", SHR_WKD_Code, DataParameter.ParamDirection.Input));

            string sql = "WHERE SHR_Clock_No = @Clock_No AND SHR_Shift_Date = @Shift_Date AND SHR_WKD_Code =@SHR_WKD_Code";

            return DataLayer.GetDataLayer.GetObject<Shift_RecordsDTO>(null,null,null,sql,null,parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Writes SHR_OGS_Code for one shift; afterwards CheckIsShiftOT reports true only if the
        /// value written is non-blank.
        /// </summary>
        public void update_Shift_OGS_Code(int clockNo, DateTime shiftDate, string WKD_Code,string SHR_OGS_Code)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@shiftDate", shiftDate, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@WKD_Code", WKD_Code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@SHR_OGS_Code", SHR_OGS_Code, DataParameter.ParamDirection.Input));

            string sql = "UPDATE [Shift_Records] SET SHR_OGS_Code = @SHR_OGS_Code WHERE SHR_Clock_No = @clockNo AND SHR_Shift_Date = @shiftDate AND SHR_WKD_Code = @WKD_Code ";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
        }
    }
}
