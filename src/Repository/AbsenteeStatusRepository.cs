/*
 * Keeps the [Absentee Status] rows of one employee and shift date in step with that date's
 * [Absentee Records], using raw parameterised SQL on the shared data layer, and reads those rows
 * back. SetPaidSickHalfday throws away every status row of the date and rebuilds them from the
 * absence records, so it has to run after that date's records are written. GetAbsenteeStatus
 * returns the rebuilt rows wrapped as business objects. The repository is created lazily on first
 * use, and any implementation of the interface can be put in its place through Instance.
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
    /// Repository layer for the absence status of an employee's shift date
    /// </summary>
    public sealed class AbsenteeStatusRepository : IAbsenteeStatusRepository
    {
        /// <summary>
        /// Marked volatile so that a thread which sees a non-null value in the unlocked check also
        /// sees a fully constructed object.
        /// </summary>
        private static volatile IAbsenteeStatusRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private AbsenteeStatusRepository() { }
        public static IAbsenteeStatusRepository Instance
        {
            get
            {
                // Double-checked locking. The outer test skips the lock once the instance exists.
                // The inner test stops two threads that both passed the outer test from each
                // creating an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AbsenteeStatusRepository();
                    }
                }

                return instance;
            }
            // Takes no lock. Setting null makes the next get create a new repository.
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Rewrites the status of the date from its paid sick records: one row per paid sick
        /// ('Sp') record with that record's days and time, beside the totals of every absence
        /// on the date, so a paid sick half day shows against the rest of the day.
        /// </summary>
        public void SetPaidSickHalfday(int clockNo, string company, DateTime shiftDate)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", clockNo));
            // The time of day is dropped, so the equality tests below compare against the date at
            // midnight.
            dataParameters.Add(new DataParameter("shiftDate", shiftDate.Date));

            // Deleting first means repeated calls leave the same rows rather than duplicates. A
            // date with no 'Sp' record ends up with no status rows.
            string deleteSql = "DELETE FROM [Absentee Status] WHERE AST_Clock_No = @clockNo AND AST_Shift_Date = @shiftDate";
            GetDataLayer.ExecuteRawQuery(deleteSql, dataParameters.ToArray());

            // Each 'Sp' record gets the totals of every record on the date, and its own days and
            // time beside them. For example, a 0.5-day Sp and another 0.5-day record give one row:
            // AST_Days 1, AST_ABR_Days 0.5. Null figures count as 0.
            string insertSql = "INSERT INTO [Absentee Status] (AST_ABR_Id, AST_Clock_No, AST_Shift_Date, AST_Days, AST_Time, AST_ABR_Days, AST_ABR_Time) " +
                "SELECT ABR.ABR_Id, ABR.ABR_Clock_No, ABR.ABR_Shift_Date, " +
                "(SELECT SUM(ISNULL(TOT.ABR_Days, 0)) FROM [Absentee Records] TOT WHERE TOT.ABR_Clock_No = @clockNo AND TOT.ABR_Shift_Date = @shiftDate), " +
                "(SELECT SUM(ISNULL(TOT.ABR_Time, 0)) FROM [Absentee Records] TOT WHERE TOT.ABR_Clock_No = @clockNo AND TOT.ABR_Shift_Date = @shiftDate), " +
                "ISNULL(ABR.ABR_Days, 0), ISNULL(ABR.ABR_Time, 0) " +
                "FROM [Absentee Records] ABR WHERE ABR.ABR_Clock_No = @clockNo AND ABR.ABR_Shift_Date = @shiftDate AND ABR.ABR_Type = 'Sp'";
            GetDataLayer.ExecuteRawQuery(insertSql, dataParameters.ToArray());
        }

        public List<AbsenteeStatus> GetAbsenteeStatus(DateTime p_Date, int p_clockno)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", p_clockno));
            dataParameters.Add(new DataParameter("shiftDate", p_Date.Date));

            string whereClause = "WHERE AST_Clock_No = @clockNo AND AST_Shift_Date = @shiftDate ORDER BY AST_Id";
            var list = GetDataLayer.GetObjectList<AbsenteeStatusDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<AbsenteeStatus>)list.Wrap();
        }
    }
}
