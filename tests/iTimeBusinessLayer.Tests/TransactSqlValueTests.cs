/*
 * Integration tests that seed tables through raw SQL and check what the repositories read back
 * from them. Each test seeds rows, calls one or more repository methods, and compares the returned
 * values in order. Each test opens a Database in a using block, so it is disposed when the test
 * ends, even if an assertion fails.
 */
using System;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Dates and times in the given T-SQL, as SQL Server reads and keeps them.</summary>
    public class TransactSqlValueTests
    {
        /// <summary>
        /// Midnight of a fixed day, so it equals the midnight text literals inserted below.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        /// <summary>
        /// Wraps a DateTime as a quoted SQL literal for string concatenation, dropping any fraction
        /// of a second.
        /// </summary>
        private static string Text(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        [Fact]
        public void LiveAndLeftEmployeesSplitADayBeforeNow()
        {
            using (var db = new Database())
            {
                // Left dates are 30 days ago, 2 hours ago and NULL, which places one row on each
                // side of the one-day boundary the test name describes.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_Left_Date) VALUES (1, 'Ann', 'Lee', " + Text(DateTime.Now.AddDays(-30))
                    + "), (2, 'Ann', 'Ray', " + Text(DateTime.Now.AddHours(-2)) + "), (3, 'Ann', 'Fox', NULL);");

                // Fox, who has no left date, and Ray, who left 2 hours ago, both count as live.
                // Assert.Equal compares sequences in order, so the expected surnames follow the
                // order the search returns.
                Assert.Equal(new[] { "Fox", "Ray" }, EmployeesRepository.Instance.GetListEmployeeSearch(null, "Ann", null, null, null, null, null, "LIVE").Select(e => e.data.EMP_Surname));
                Assert.Equal(new[] { "Lee" }, EmployeesRepository.Instance.GetListEmployeeSearch(null, "Ann", null, null, null, null, null, "LEFT").Select(e => e.data.EMP_Surname));
            }
        }

        [Fact]
        public void DatesGivenAsYearMonthDayTextMatchThatDay()
        {
            using (var db = new Database())
            {
                // Overtime rows are split between the test day and the next day, so a date filter
                // that also matched the following day would return extra rows.
                db.Execute("INSERT INTO [Overtime Apportionment] (OTA_OTD_Code, OTA_Clock_No, OTA_Shift_Date, OTA_Time) VALUES (1, 7, '2026-05-04 00:00:00', 30), (2, 7, '2026-05-05 00:00:00', 45);"
                    + "INSERT INTO [Overtime Daily] (OTD_Clock_No, OTD_Shift_Date, OTD_WKD_Code) VALUES (7, '2026-05-04 00:00:00', 'D1'), (7, '2026-05-04 00:00:00', 'D2'), (7, '2026-05-05 00:00:00', 'D1');"
                    + "INSERT INTO Link_CMP2CC (LC2CC_CMP_Code, LC2CC_CC_Code) VALUES ('C1', 'A'), ('C1', 'B'), ('C1', 'C');"
                    + "INSERT INTO [Cost Centres] (CC_Code, CC_Name, CC_Archive_Date) VALUES ('A', 'Archived', " + Text(DateTime.Today.AddDays(-1))
                    + "), ('B', 'Bakery', " + Text(DateTime.Today.AddHours(12)) + "), ('C', 'Cafe', NULL);");

                // Only the 30-minute row has the test day's shift date, so the 45-minute row must
                // be filtered out.
                Assert.Equal(new[] { 30 }, OvertimeApportionmentRepository.Instance.GetListAllOvertimeApportionmentForClockNumberShiftDate(7, Day).Select(o => o.data.OTA_Time));
                // This call removes both daily rows for clock 7 on the test day, which the next
                // assertion checks.
                OvertimeDailyRepository.Instance.DeleteOvertimeDailyRecordbydate(7, Day);
                // With the test day's rows gone, the inclusive range returns only the next-day
                // row.
                Assert.Equal(new DateTime?[] { Day.AddDays(1) }, OvertimeDailyRepository.Instance.GetForClockAndDateRange(7, Day, Day.AddDays(1)).Select(o => o.data.OTD_Shift_Date));
                // A cost centre archived later today is still listed; one archived yesterday is not.
                Assert.Equal(new[] { "Bakery", "Cafe" }, CostCentresRepository.Instance.GetMultiTimesheetLinking(0, "C1", "", 99, 0).Select(c => c.data.CC_Name));
            }
        }

        [Fact]
        public void AttendanceCountsReadTheDateThatTheSqlCastsToADateTime()
        {
            using (var db = new Database())
            {
                // Clock 7 belongs to C1 and clock 8 to C2. Only one row has clock 7, the test day
                // and OTD_Authorised set to Y.
                db.Execute("INSERT INTO Users (USR_Name, USR_Employees) VALUES ('clerk', 'Y');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code) VALUES (7, 'C1'), (8, 'C2');"
                    + "INSERT INTO [Overtime Daily] (OTD_Clock_No, OTD_Shift_Date, OTD_Authorised, OTD_Authorised1) VALUES"
                    + " (7, '2026-05-04 00:00:00', 'Y', 'N'), (7, '2026-05-04 00:00:00', 'N', 'N'), (7, '2026-05-05 00:00:00', 'Y', 'N'), (8, '2026-05-04 00:00:00', 'Y', 'N');");

                // The current user is set to the clerk inserted above before counting.
                iTimeBusinessLayer.Helper.iTimeSettingsHelper.SetiTimeUserName("clerk");
                // The count of 1 excludes the unauthorised row, the next-day row and clock 8's row
                // in C2.
                Assert.Equal(1, AttgridloadRepository.Instance.getCountOT(Day, "C1", "", ""));
                Assert.Equal(1, AttgridloadRepository.Instance.getCountOT(Day, "C1", "", "", true));
            }
        }

        [Fact]
        public void TheLatestOfTwoHistoryRowsInOneSecondIsTheLaterOne()
        {
            using (var db = new Database())
            {
                // The two saved timestamps share one second and differ by 300 ms. Both values end
                // in .100 and .400, which SQL Server datetime stores exactly.
                var time = Day.AddHours(10).AddMilliseconds(100);
                var processing = new ShiftSwapRequestsHistory(1, "Processing", "");
                processing.data.SWH_Timestamp_Date = time;
                processing.SaveRecord();
                var waiting = new ShiftSwapRequestsHistory(1, "Waiting Approval", "");
                waiting.data.SWH_Timestamp_Date = time.AddMilliseconds(300);
                waiting.SaveRecord();

                var latest = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(1);

                Assert.Equal("Waiting Approval", latest.data.SWH_Status);
                // The full millisecond value must come back, not just the status.
                Assert.Equal(time.AddMilliseconds(300), latest.data.SWH_Timestamp_Date);
            }
        }

        [Fact]
        public void ANightShiftOfTheShiftSetFinishesTheNextMorning()
        {
            using (var db = new Database())
            {
                // Shift times are stored on the 1899-12-30 base date. The finish time of 06:00 is
                // earlier than the start time of 22:00.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_ROT_Code) VALUES (7, 'R');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R', '2026-05-04 00:00:00', 1);"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R', 1, 'N');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish) VALUES ('N', 'Night', '1899-12-30 22:00:00', '1899-12-30 06:00:00');");

                var shift = ShiftSetsRepository.Instance.FromClockNumberForDates(7, Day, Day).Single();

                Assert.Equal(Day.AddHours(22), shift.data.Shift_StartTime);
                // Because the finish is earlier than the start, it is placed on the following day.
                Assert.Equal(Day.AddDays(1).AddHours(6), shift.data.Shift_FinishTime);
            }
        }
    }
}
