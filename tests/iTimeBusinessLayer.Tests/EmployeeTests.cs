/*
 * Checks employee records through the Employees business class and EmployeesRepository: saving,
 * lookup by clock number and by each badge field, bulk updates of pay select, rota and
 * self-service status, the annualized-hours pot, live lists that honour leave dates and user
 * permissions, and prefix search. The Add helper builds each employee's department, cost centre
 * and badge from its company and clock number, so codes such as DC1, CCC1 and B21 in the
 * assertions come from it. Surnames sorts the projected names, so the assertions do not depend on
 * the order the repository returns.
 */
using System;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Employees: add, find, update, live and left lists, search.</summary>
    public class EmployeeTests
    {
        /// <summary>
        /// Company C1 gives department DC1 and cost centre CCC1, and clock 21 gives badge B21; a
        /// null leave date keeps the employee in the live lists.
        /// </summary>
        private static void Add(int clock, string surname, string company, DateTime? left = null, string rota = null)
        {
            new Employees(new EmployeesDTO { EMP_ClockNumber = clock, EMP_Forename = "Ann", EMP_Surname = surname, EMP_CMP_Code = company,
                EMP_DEP_Code = "D" + company, EMP_CC_Code = "CC" + company, EMP_Left_Date = left, EMP_ROT_Code = rota, EMP_Badge_Id = "B" + clock }).SaveRecord();
        }

        /// <summary>
        /// Sorting here lets the assertions compare fixed arrays whatever order the list arrives
        /// in.
        /// </summary>
        private static string[] Surnames<T>(System.Collections.Generic.IEnumerable<T> list, Func<T, string> surname)
        {
            return list.Select(surname).OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Lookups by clock number and by each badge field find the saved employee, badge checks
        /// count only other holders, and saving a loaded employee updates it in place.
        /// </summary>
        [Fact]
        public void AddedEmployeeIsFoundByClockNumberAndBadgesAndEdited()
        {
            using (new Database())
            {
                new Employees(new EmployeesDTO { EMP_ClockNumber = 1, EMP_Surname = "Lee", EMP_Badge_Id = "100", EMP_Badge_Id2 = "900", EMP_RawBadgeID = "R1" }).SaveRecord();
                Add(2, "Fox", "C1");

                Assert.Equal("Lee", EmployeesRepository.Instance.GetEmployeeFromClockNumber(1).data.EMP_Surname);
                Assert.Equal(new[] { 1, 1, 1, 2 }, new[] { EmployeesRepository.Instance.GetEmployeeFromBadgeId("100"), EmployeesRepository.Instance.GetEmployeeFromBadgeId2("900"),
                    EmployeesRepository.Instance.GetEmployeeFromRawBadgeId("R1"), EmployeesRepository.Instance.GetEmployeeFromBadgeId("B2") }.Select(e => e.ClockNumber));
                // Badge 900 is held only in the second badge field, so the first-field lookup does
                // not find it.
                Assert.Null(EmployeesRepository.Instance.GetEmployeeFromBadgeId("900"));
                Assert.True(EmployeesRepository.Instance.CheckIsEmployee(2));
                Assert.False(EmployeesRepository.Instance.CheckIsEmployee(3));
                // A badge clashes only when another employee holds it.
                Assert.True(EmployeesRepository.Instance.CheckEmployeesBadgeExists(2, "100"));
                Assert.False(EmployeesRepository.Instance.CheckEmployeesBadgeExists(1, "100"));
                // Raw badges follow the same rule as badges: clock 1's own R1 is no clash.
                Assert.True(EmployeesRepository.Instance.CheckEmployeesRawBadgeExists(2, "R1"));
                Assert.False(EmployeesRepository.Instance.CheckEmployeesRawBadgeExists(1, "R1"));

                // Saving the loaded record changes the surname without adding a row, so the full
                // list still holds two employees.
                var lee = EmployeesRepository.Instance.GetFullFromClockNumber(1);
                lee.data.EMP_Surname = "Ray";
                lee.SaveRecord();
                Assert.Equal(new[] { "Fox", "Ray" }, Surnames(welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(), e => e.EMP_Surname));
            }
        }

        /// <summary>
        /// Bulk updates touch only the matching employees: pay select by clock, rota moves by
        /// parent and by rename, and self service by company.
        /// </summary>
        [Fact]
        public void PaySelectRotaAndSelfServiceUpdatesReachTheirEmployees()
        {
            using (var db = new Database())
            {
                // R2 has MAIN as its parent and R3 has none.
                db.Execute("INSERT INTO Rotas (ROT_Code, ROT_RotationParentRota) VALUES ('MAIN', 'MAIN'), ('R2', 'MAIN'), ('R3', NULL);");
                Add(1, "Lee", "C1", rota: "R2");
                Add(2, "Fox", "C1", rota: "R3");
                // Clock 3 left ten days ago; clock 4 is in C2.
                Add(3, "Ray", "C1", DateTime.Now.AddDays(-10), "R3");
                Add(4, "Day", "C2", rota: "R3");

                EmployeesRepository.Instance.UpdateEmployeesPaySelect(2, "C");
                // Employees on a rota whose parent is MAIN move to MAIN, so clock 1 leaves R2;
                // those on R3 are untouched.
                EmployeesRepository.Instance.AssignAllEmployeesOnRotaToMainRota("MAIN");
                // The rename reaches every R3 employee, including the leaver and the C2 one.
                EmployeesRepository.Instance.UpdateEmployeesChangeRotaCode("R3", "R4");
                EmployeesRepository.Instance.UpdateEmployeesSSStatusForCompany("C1", true);

                var all = welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>().OrderBy(e => e.EMP_ClockNumber).ToList();
                Assert.Equal(new char?[] { null, 'C', null, null }, all.Select(e => e.EMP_Pay_Select));
                Assert.Equal(new[] { "MAIN", "R4", "R4", "R4" }, all.Select(e => e.EMP_ROT_Code));
                // Self service is switched on for the company's live employees only.
                Assert.Equal(new[] { 'E', 'E', 'N', 'N' }, all.Select(e => e.EMP_SS_Employee));
                // Clocks 2 and 3 are on R4 in C1, so the leaver is counted and C2's clock 4 is
                // not.
                Assert.Equal(2, EmployeesRepository.Instance.GetCompanyEmployeeCountforRota("R4", "C1"));
            }
        }

        /// <summary>
        /// UpdateAnnualizedHoursPot adds a pot's activity minutes to the minutes of absences whose
        /// types reduce that pot, and stores the total in the employee's field for that pot.
        /// </summary>
        [Fact]
        public void AnAnnualizedHoursPotTotalsItsActivitiesAndTheAbsencesThatReduceIt()
        {
            using (var db = new Database())
            {
                // The rows are dated 2 January of the current year.
                string day = DateTime.Now.Year + "-01-02 00:00:00";
                Add(7, "Lee", "C1");
                // An hour on a pot 2 activity and an hour of an absence type that reduces pot 2 only.
                db.Execute("INSERT INTO Activities (ACT_Code, ACT_Pot) VALUES ('P2', 2);"
                    + "INSERT INTO [Absence Types] (ABT_Code, ABT_AnnualizedHoursReduce) VALUES (4, '2'), (5, '3');"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_ACT_Code, ACR_Time) VALUES (7, '" + day + "', 'P2', 60);"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_Type, ABR_Code, ABR_Time) VALUES (7, '" + day + "', 'A', 4, 60), (7, '" + day + "', 'A', 5, 30);");

                EmployeesRepository.Instance.UpdateAnnualizedHoursPot(7, 2);

                // 60 activity minutes plus 60 from absence type 4 give 120; type 5 reduces pot 3,
                // so its 30 minutes are left out.
                Assert.Equal(120m, new Employees(7).data.EMP_Current2);
            }
        }

        /// <summary>
        /// An employee who left two hours ago stays in the live lists and one who left thirty days
        /// ago does not, while a restricted user sees only permitted employees.
        /// </summary>
        [Fact]
        public void LiveListsLeaveOutThoseWhoLeftBeforeYesterdayAndHonourTheUsersPermissions()
        {
            using (new Database())
            {
                Add(1, "Lee", "C1");
                Add(2, "Fox", "C1", DateTime.Now.AddHours(-2));
                Add(3, "Ray", "C1", DateTime.Now.AddDays(-30));
                Add(4, "Day", "C2");
                // The first user may see every employee; the second is restricted and granted only
                // clock 2.
                new UsersDTO { USR_Name = "all", USR_Employees = 'Y' }.Save();
                new UsersDTO { USR_Name = "ann", USR_Employees = 'N' }.Save();
                new UserPermissionsDTO { USP_Name = "ann", USP_Type = "EMP", USP_Code = "2" }.Save();
                try
                {
                    iTimeSettingsHelper.SetiTimeUserName("all");
                    Assert.Equal(new[] { "Fox", "Lee" }, Surnames(EmployeesRepository.Instance.GetListAllLiveEmployeesByCompany("C1"), e => e.data.EMP_Surname));
                    // The true flag on the department list brings back clock 3, who left thirty
                    // days ago.
                    Assert.Equal(new[] { "Fox", "Lee", "Ray" }, Surnames(EmployeesRepository.Instance.GetListAllCoreEmployeesByType("DEP", "DC1", true), e => e.data.EMP_Surname));
                    iTimeSettingsHelper.SetiTimeUserName("ann");
                    // For the restricted user the company list holds only clock 2.
                    Assert.Equal(new[] { "Fox" }, Surnames(EmployeesRepository.Instance.GetListAllLiveEmployeesByCompany("C1"), e => e.data.EMP_Surname));
                    Assert.Equal(new[] { "Fox" }, Surnames(EmployeesRepository.Instance.GetListAllCoreEmployeesByType("CC", "CCC1", false), e => e.data.EMP_Surname));
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }
                // The cost-centre list, read with no user set, also leaves the leaver out.
                Assert.Equal(new[] { "Fox", "Lee" }, Surnames(EmployeesRepository.Instance.GetListAllLiveEmployeesByEmployeeCostCentre("CCC1"), e => e.data.EMP_Surname));
            }
        }

        /// <summary>
        /// Search matches on prefixes of the given fields and returns null when every criterion is
        /// blank.
        /// </summary>
        [Fact]
        public void SearchFindsByPrefixesAndARestrictedUserFindsOnlyPermittedEmployees()
        {
            using (new Database())
            {
                Add(12, "Lee", "C1");
                Add(13, "Leigh", "C2");
                Add(21, "Fox", "C1");
                new UsersDTO { USR_Name = "ann", USR_Employees = 'N' }.Save();
                new UserPermissionsDTO { USP_Name = "ann", USP_Type = "CMP", USP_Code = "C1" }.Save();

                // A single space counts as blank, so this search also returns null rather than an
                // empty list.
                Assert.Null(EmployeesRepository.Instance.GetListEmployeeSearch(null, " ", null, null, null, null, null, "LIVE"));
                // Clock prefix 1 matches 12 and 13 but not 21, and surname prefix Le matches both
                // of them.
                Assert.Equal(new[] { "Lee", "Leigh" }, Surnames(EmployeesRepository.Instance.GetListEmployeeSearch("1", null, "Le", null, null, null, null, ""), e => e.data.EMP_Surname));
                // Badge prefix B2 matches only B21; B12 and B13 do not start with it.
                Assert.Equal(new[] { "Fox" }, Surnames(EmployeesRepository.Instance.GetListEmployeeSearch(null, null, null, null, null, "B2", null, ""), e => e.data.EMP_Surname));
                iTimeSettingsHelper.SetiTimeUserName("ann");
                try
                {
                    // Limited to C1, the user finds only clock 12, because clock 13 is in C2.
                    Assert.Equal(new[] { "Lee" }, Surnames(EmployeesRepository.Instance.GetListEmployeeSearch(null, null, "Le", null, null, null, null, ""), e => e.data.EMP_Surname));
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }
            }
        }
    }
}
