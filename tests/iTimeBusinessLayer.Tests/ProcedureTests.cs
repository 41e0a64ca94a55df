/*
 * Runs repository jobs that rest on the database's stored procedures, loaded as SQL, against a
 * fresh SQLite file per test. Each test seeds rows with raw SQL and then checks counts or listed
 * rows. They cover clearing one employee's day, filtering department details by the current user's
 * permissions, and counting shift swaps by their most recent status.
 */
using System;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Jobs that rest on the database's stored procedures, run as db/procedures/*.sql.</summary>
    public class ProcedureTests
    {
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        [Fact]
        public void ClearingADayRemovesItsWorkedRecordsOnly()
        {
            using (var db = new Database())
            {
                // Three activity rows: clock 7 on Day, clock 7 on the next day, and clock 8 on
                // Day.
                db.Execute("INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_Time) VALUES (7, '2026-05-04 00:00:00', 480), (7, '2026-05-05 00:00:00', 300), (8, '2026-05-04 00:00:00', 60);"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_Minutes) VALUES (7, '2026-05-04 00:00:00', 'D1', 480);");

                EmployeesRepository.Instance.ClearDayMS(7, Day);

                // Two of the three rows remain, the other day's and the other clock's.
                Assert.Equal(2, DataLayer.GetDataLayer.GetCount<ActivityRecordsDTO>());
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<ActivityRecordsDTO>(customSQLString: "WHERE ACR_Clock_No = 7 AND ACR_Shift_Date = @d", parameters: new DataParameter("d", Day)));
            }
        }

        [Fact]
        public void DepartmentDetailsListOnlyTheEmployeesTheUserMaySee()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Departments (DEP_Code, DEP_Name) VALUES ('D1', 'Stores'), ('D2', 'Office');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_DEP_Code) VALUES (1, 'Ann', 'Lee', 'C1', 'D1'), (2, 'Bob', 'Ray', 'C1', 'D2');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'DEP', 'D1');");
                // The permission filter uses this user name; "clerk" holds a DEP permission for D1
                // only.
                iTimeSettingsHelper.SetiTimeUserName("clerk");

                // With 0 only Ann is returned. Bob's department D2 is not in the clerk's
                // permissions, and Employee joins forename and surname.
                var details = EmployeesRepository.Instance.GetEmp_Dept_SDept_Details(0);

                Assert.Equal(new[] { "Ann Lee / Stores" }, details.Select(d => d.data.Employee + " / " + d.data.Department_Name));
                // Asking for clock 2, Bob in D2, returns nothing.
                Assert.Empty(EmployeesRepository.Instance.GetEmp_Dept_SDept_Details(2));
            }
        }

        [Fact]
        public void ShiftSwapsAreCountedByTheirLatestStatus()
        {
            using (var db = new Database())
            {
                // Request 1 is Waiting then Processed. Request 2 is Processed then Cancelled.
                // Request 3 is Processed but on the next day.
                db.Execute("INSERT INTO Shift_Swap_Requests (SWR_ID, SWR_Clock_No, SWR_Shift_Date) VALUES (1, 7, '2026-05-04 00:00:00'), (2, 7, '2026-05-04 00:00:00'), (3, 7, '2026-05-05 00:00:00');"
                    + "INSERT INTO Shift_Swap_Requests_History (SWH_SWR_Id, SWH_Status, SWH_Timestamp_Date) VALUES"
                    + " (1, 'Waiting', '2026-05-01 09:00:00'), (1, 'Processed', '2026-05-02 09:00:00'),"
                    + " (2, 'Processed', '2026-05-01 09:00:00'), (2, 'Cancelled', '2026-05-02 09:00:00'), (3, 'Processed', '2026-05-02 09:00:00');");

                // Only request 1 counts. Request 2 was once Processed but its latest status is
                // Cancelled, and request 3 is on another date.
                Assert.Equal(1, CountShiftSwaps.Instance.FromClockNoForDateAndStatus(7, Day, "Processed"));
                Assert.Equal(1, CountShiftSwaps.Instance.FromClockNoForDateAndStatus(7, Day, "Cancelled"));
                // Clock 8 has no requests, so the count is 0.
                Assert.Equal(0, CountShiftSwaps.Instance.FromClockNoForDateAndStatus(8, Day, "Processed"));
            }
        }
    }
}
