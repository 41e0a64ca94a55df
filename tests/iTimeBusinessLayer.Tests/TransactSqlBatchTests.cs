/*
 * Each test opens a Database in a using block, seeds rows through DTO Save calls or a raw T-SQL
 * batch passed to Execute, then calls one repository method and asserts on what it returns or
 * leaves behind. Some calls read the current user name held by iTimeSettingsHelper, so tests that
 * depend on it set the name first, and one resets it in a finally block so later tests don't
 * inherit it. Where a test sorts results before comparing, order is not part of the check. Where
 * it doesn't sort, the returned order is asserted too.
 */
using System;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>The given T-SQL batches and statement forms, each through a call that uses it.</summary>
    public class TransactSqlBatchTests
    {
        /// <summary>
        /// Saves a bare employee row. The company defaults to "C1" because the holiday-cover test
        /// looks employees up under that code, while the unmapping test passes "C2" to keep one
        /// employee outside the joined company.
        /// </summary>
        private static void AddEmployee(int clockNo, string forename, string surname, string company = "C1")
        {
            new EmployeesDTO { EMP_ClockNumber = clockNo, EMP_Forename = forename, EMP_Surname = surname, EMP_CMP_Code = company }.Save();
        }

        [Fact]
        public void ShiftRowsOfADayComeWithTheirActivityCount()
        {
            using (new Database())
            {
                var day = new DateTime(2026, 3, 2);
                new WorkingDaysDTO { WKD_Code = "E", WKD_Name = "Early" }.Save();
                new WorkingDaysDTO { WKD_Code = "L", WKD_Name = "Late" }.Save();
                new Shift_RecordsDTO { SHR_Clock_No = 7, SHR_Shift_Date = day, SHR_WKD_Code = "E", SHR_SeqNo = 1 }.Save();
                new Shift_RecordsDTO { SHR_Clock_No = 7, SHR_Shift_Date = day, SHR_WKD_Code = "L", SHR_SeqNo = 2 }.Save();
                new Shift_RecordsDTO { SHR_Clock_No = 8, SHR_Shift_Date = day, SHR_WKD_Code = "E", SHR_SeqNo = 1 }.Save();
                new ActivityRecordsDTO { ACR_Clock_No = 7, ACR_Shift_Date = day, ACR_WKD_Code = "E" }.Save();
                new ActivityRecordsDTO { ACR_Clock_No = 7, ACR_Shift_Date = day, ACR_WKD_Code = "E" }.Save();
                new ActivityRecordsDTO { ACR_Clock_No = 8, ACR_Shift_Date = day, ACR_WKD_Code = "E" }.Save();

                // The date is passed as 09:00 on the day, yet both of clock 7's shifts come back,
                // so the time of day does not exclude them. Clock 8's shift and activity on the
                // same day are left out.
                var rows = Shift_RecordsRepository.Instance.GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDate(7, day.AddHours(9));
                // Trace: shift E has two activity rows for clock 7, giving 2. Clock 8's E activity
                // is not counted. L has none, giving 0. The list is compared unsorted, so E must
                // come before L.
                Assert.Equal(new[] { "E:Early:2", "L:Late:0" }, rows.Select(r => r.data.SHR_WKD_Code + ":" + r.data.WKD_Name + ":" + r.data.Activity_Count));
            }
        }

        [Fact]
        public void EmployeeMatchesComeWithTheirLinkedGroup()
        {
            using (new Database())
            {
                AddEmployee(1, "Ann", "Smith");
                AddEmployee(2, "Bob", "Smithers");
                AddEmployee(3, "Carl", "Jones");
                AddEmployee(4, "Dan", "Brown");
                // After this link, Carl Jones (clock 3) is expected among the "Smith" matches even
                // though his name does not contain it. Dan Brown, who is neither matched nor
                // linked, stays out.
                EmployeesRepository.Instance.LinkEmployees(3, 1);

                var matches = EmployeesRepository.Instance.GetEmployeeMatch(0, 0, "Smith", false, DateTime.Today, "", "", "", "", 10);
                // Ann Smith matches directly and Bob Smithers contains "Smith". Carl comes in only
                // through the link to clock 1. The clock numbers are sorted before the comparison.
                Assert.Equal(new[] { 1, 2, 3 }, matches.Select(m => m.data.MAT_ClockNumber).OrderBy(n => n));
            }
        }

        [Fact]
        public void HolidayGroupCoverCountsTheBookedHolidaysOfItsShifts()
        {
            using (var db = new Database())
            {
                // One batch seeds the following: user clerk, an annual holiday type, and cover
                // group 5 for company C1 at level CMP over 2026 with Day1 3, Day2 4 and requests
                // allowed. It also adds working day D1 for that group, three shifts on 5 May
                // (clocks 1 and 2 on D1, clock 3 on N1), and holidays for clock 1 on D1 and clock
                // 3 on N1.
                db.Execute("INSERT INTO Users (USR_Name, USR_Employees) VALUES ('clerk', 'Y');"
                    + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name, HLT_ICR) VALUES (1, 'Annual', 1);"
                    + "INSERT INTO [Group Cover] (GPC_Id, GPC_Level, GPC_Level_Code, GPC_Type, GPC_DateFrom, GPC_DateTo, GPC_Day1, GPC_Day2, GPC_AllowRequest)"
                    + " VALUES (5, 'CMP', 'C1', 2, '2026-01-01 00:00:00', '2026-12-31 00:00:00', 3, 4, '1');"
                    + "INSERT INTO [Group Cover Working Days] (GCW_GPC_Id, GCW_Code) VALUES (5, 'D1');"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code) VALUES (1, '2026-05-05 00:00:00', 'D1'), (2, '2026-05-05 00:00:00', 'D1'), (3, '2026-05-05 00:00:00', 'N1');"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_WKD_Code, ABR_Type, ABR_Code, ABR_Days) VALUES"
                    + " (1, '2026-05-05 00:00:00', 'D1', 'H', 1, 1), (3, '2026-05-05 00:00:00', 'N1', 'H', 1, 1);");
                AddEmployee(1, "Ann", "Lee");
                AddEmployee(2, "Bob", "Ray");
                AddEmployee(3, "Cy", "Fox");
                // The cover query runs under this user, seeded above with USR_Employees 'Y'. The
                // name is not reset afterwards.
                iTimeSettingsHelper.SetiTimeUserName("clerk");

                // Tuesday 5 May 2026 is day 2 of a week that starts on Monday.
                Assert.True(HolidayRepository.Instance.GetHolidayGroup("C1", new DateTime(2026, 5, 5), 5, "CMP", "C1", out int cover, out int booked, out bool allow));
                // Cover 4 is GPC_Day2, the value for the day-2 Tuesday. Booked is 1 because only
                // clock 1's holiday falls on a D1 shift of group 5; clock 3's holiday is on N1,
                // which the group does not list. Allow comes from GPC_AllowRequest '1'.
                Assert.Equal(new object[] { 4, 1, true }, new object[] { cover, booked, allow });
            }
        }

        [Fact]
        public void CostCentresOfEveryLiveCompanyAreListedAndTheUserContextIsSet()
        {
            using (new Database())
            {
                // The user name is set before the saves, and the finally block clears it even if
                // an assertion fails.
                iTimeSettingsHelper.SetiTimeUserName("manager");
                try
                {
                    new UsersDTO { USR_Name = "manager", USR_Administrator = 'Y' }.Save();
                    foreach (string company in new[] { "C1", "C2" })
                    {
                        new CompaniesDTO { CMP_Code = company, CMP_Name = company }.Save();
                        new Link_CMP2CGRDTO { LC2CGR_CMP_Code = company, LC2CGR_CGR_ID = 1 }.Save();
                    }
                    new Link_ORG2CGRDTO { LO2C_ORG_ID = 1, LO2C_CGR_ID = 1 }.Save();
                    new CostCentresDTO { CC_Code = "A", CC_Name = "Assembly" }.Save();
                    new CostCentresDTO { CC_Code = "B", CC_Name = "Bakery" }.Save();
                    new CostCentresDTO { CC_Code = "X", CC_Name = "Archived", CC_Archive_Date = DateTime.Today.AddDays(-1) }.Save();
                    // A is linked to both companies and B only to C1. X is linked to both but was
                    // archived yesterday.
                    foreach (var link in new[] { "C1:A", "C2:A", "C1:B", "C1:X", "C2:X" })
                        new Link_CMP2CCDTO { LC2CC_CMP_Code = link.Split(':')[0], LC2CC_CC_Code = link.Split(':')[1] }.Save();

                    // Only A survives: B is missing from C2 and X is past its archive date, so a
                    // cost centre must be live and shared by both companies to be listed.
                    Assert.Equal(new[] { "A" }, CostCentresRepository.Instance.GetListAllCostCentresForAllCompanies().Select(c => c.data.CC_Code));
                    // Nothing is asserted on this call; the test only needs it to complete without
                    // an exception under the user set above.
                    UsersRepository.Instance.SetSQLUserContextInfo();
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }
            }
        }

        [Fact]
        public void ShiftSwapCoverRequestsAreListedWithTheirShifts()
        {
            using (new Database())
            {
                var day = DateTime.Today.AddDays(10);
                var request = new ShiftSwapRequest(7, day, false, 1, 2, "cover please");
                // SaveRecord must populate request.data.SWR_ID, because the history and shift rows
                // below are keyed on it.
                request.SaveRecord();
                new Shift_Swap_Requests_HistoryDTO { SWH_SWR_Id = request.data.SWR_ID, SWH_Status = "Waiting Approval", SWH_Timestamp_Date = DateTime.Now }.Save();
                foreach (string shift in new[] { "A", "B" })
                    new Shift_Swap_Request_ShiftDTO { SWS_SWR_Id = request.data.SWR_ID, SWS_Key_WKD_Code = shift, SWS_Timestamp_Date = DateTime.Now }.Save();

                var rows = ShiftSwapRequestShiftRepository.Instance.GetShiftSwapShiftCoverRequestRecords(7, day, null);
                // Both shift rows saved for the request come back for clock 7 on that day. They
                // are sorted, so only their membership is checked.
                Assert.Equal(new[] { "A", "B" }, rows.Select(r => r.data.SWS_Key_WKD_Code).OrderBy(s => s));
            }
        }

        [Fact]
        public void AbsenceTotalsAddTheRecordsAndRequestsOfTheType()
        {
            using (new Database())
            {
                var day = new DateTime(2026, 3, 2);
                // Two type-A rows fall on the same date: a record (code 5, 240 minutes) and a
                // request (code 6, 120 minutes). The type-S record (60 minutes) should be ignored.
                new AbsenteeRecordsDTO { ABR_Clock_No = 7, ABR_Shift_Date = day, ABR_Type = "A", ABR_Code = 5, ABR_Time_Unpaid = 240, ABR_Period = 'D', ABR_Days = 1 }.Save();
                new AbsenteeRequestDTO { ABQ_Clock_No = 7, ABQ_Shift_Date = day, ABQ_Type = "A", ABQ_Code = 6, ABQ_Time_Unpaid = 120, ABQ_Period = 'D', ABQ_Days = 1 }.Save();
                new AbsenteeRecordsDTO { ABR_Clock_No = 7, ABR_Shift_Date = day, ABR_Type = "S", ABR_Code = 9, ABR_Time_Unpaid = 60, ABR_Period = 'D', ABR_Days = 1 }.Save();

                double minutes = 0, days = 0;
                long codes = 0;
                string period = "";
                Assert.True(AttgridloadRepository.Instance.GetAbsenceTotal(7, day, "A", 2, ref minutes, ref days, ref codes, ref period, -1, 1));
                // 240 + 120 = 360: with 2 as the fourth argument, both the record and the request
                // of type A are added. The S row's 60 minutes are left out.
                Assert.Equal(360, minutes);
                Assert.Equal(2, codes);
                Assert.Equal(1, days);

                // The refs still hold 360 from the first call, yet minutes becomes 120, the
                // request's value alone. So each call overwrites the totals rather than adding to
                // them, and argument 1 selects only the request.
                Assert.True(AttgridloadRepository.Instance.GetAbsenceTotal(7, day, "A", 1, ref minutes, ref days, ref codes, ref period, -1, 1));
                Assert.Equal(120, minutes);
            }
        }

        [Fact]
        public void UnmappingChangesOnlyTheJoinedEmployees()
        {
            using (new Database())
            {
                AddEmployee(1, "Ann", "Smith", "C1");
                AddEmployee(2, "Bob", "Jones", "C2");
                new irmConfigDTO { IRM_ItimeCompanyCode = "C1", IRM_ReslinkCompanyID = 0, IRM_Key = "k1" }.Save();
                new irmConfigDTO { IRM_ItimeCompanyCode = "C2", IRM_ReslinkCompanyID = 0, IRM_Key = "k2" }.Save();
                new irmDataMap_EmployeesDTO { EMP_ClockNumber = 1, irmAction = 0 }.Save();
                new irmDataMap_EmployeesDTO { EMP_ClockNumber = 2, irmAction = 0 }.Save();

                // Only employees joined to company C1 through the configs get action 3. Clock 2,
                // in C2, keeps action 0.
                irmDataMap_EmployeesRepository.Instance.UnmapEmployees("C1", 3);
                Assert.Equal(3, new irmDataMap_Employees(1).data.irmAction);
                Assert.Equal(0, new irmDataMap_Employees(2).data.irmAction);
            }
        }

        [Fact]
        public void OvertimeOfTheRangeAndTypeIsDeleted()
        {
            using (new Database())
            {
                var day = new DateTime(2026, 3, 2);
                // Four rows for clock 7: WK on 2, 3 and 7 March, and SF on 2 March.
                foreach (var (date, type) in new[] { (day, "WK"), (day.AddDays(1), "WK"), (day.AddDays(5), "WK"), (day, "SF") })
                    new OvertimeDailyDTO { OTD_Clock_No = 7, OTD_Shift_Date = date, OTD_Type = type, OTD_Mins = 30 }.Save();

                // Deleting WK from 2 to 4 March removes the WK rows on the 2nd and 3rd. WK on the
                // 7th is out of range and SF on the 2nd has another type, so both remain, giving
                // "SF:2" and "WK:7".
                OvertimeDaily_SSRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(7, day, day.AddDays(2), "WK", null);
                var left = OvertimeDailyRepository.Instance.GetForClockAndDateRange(7, day, day.AddDays(7));
                Assert.Equal(new[] { "SF:2", "WK:7" }, left.Select(o => o.data.OTD_Type + ":" + o.data.OTD_Shift_Date.Value.Day).OrderBy(s => s));
            }
        }
    }
}
