/*
 * Exercises the rota, shift, working-plan and rota-change repositories against a seeded database.
 * Every test opens a Database in a using block and inserts its rows with raw SQL through Execute.
 * It then calls the repositories' shared Instance objects and asserts on the rows or values they
 * return. The Shifts and Rota constants are concatenated into several seeds, so changing either
 * one shifts the expectations of every test that uses it. Tests of company- or user-scoped lists
 * first set the current user name through iTimeSettingsHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Working days (shifts), rotas with their days and shifts, working plans and rota changes.</summary>
    public class RotaTests
    {
        /// <summary>
        /// Equals ROT_Date of rota R1 and WOP_Date of plan P1 in the seeds below, so offsets such
        /// as Day.AddDays(2) pick rota or plan days by their position in the cycle.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        // Shifts E (early, 7h30 contracted), L (late, overtime group OG) and N (night, none contracted); E and L belong to company C1.
        private const string Shifts = "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish, WKD_Contracted_Hours, WKD_OVG_Code) VALUES"
            + " ('E', 'Early', '1900-01-01 06:00:00', '1900-01-01 14:00:00', '1900-01-01 07:30:00', NULL),"
            + " ('L', 'Late', '1900-01-01 14:00:00', '1900-01-01 22:00:00', '1900-01-01 08:00:00', 'OG'),"
            + " ('N', 'Night', '1900-01-01 22:00:00', '1900-01-01 06:00:00', NULL, NULL);"
            + "INSERT INTO [Working Day Companies] (WDC_WKD_Code, WDC_CMP_Code) VALUES ('E', 'C1'), ('L', 'C1'), ('N', 'C2');";

        // Rota R1 of 2 days from 4 May 2026: day 1 early then late, day 2 night; linked to C1.
        private const string Rota = "INSERT INTO Rotas (ROT_Code, ROT_Name, ROT_Date, ROT_Days, ROT_RotationLevel, ROT_IsRSASiteRota, ROT_Flexi_Period) VALUES ('R1', 'Two day', '2026-05-04 00:00:00', 2, 0, 'N', 'W');"
            + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift, WRD_OGD_Code) VALUES ('R1', 1, 'E', 'D1'), ('R1', 2, 'N', NULL);"
            + "INSERT INTO Working_Day_Shifts (WDS_WRD_ROT_Code, WDS_WRD_No, WDS_WKD_Code, WDS_SeqNo) VALUES ('R1', 1, 'E', 1), ('R1', 1, 'L', 2), ('R1', 2, 'N', 1);"
            + "INSERT INTO Link_CMP2ROT (LC2R_CMP_Code, LC2R_ROT_Code) VALUES ('C1', 'R1');";

        [Fact]
        public void WorkingDaysAreCheckedFoundAndListed()
        {
            using (var db = new Database())
            {
                db.Execute(Shifts);
                var days = WorkingDaysRepository.Instance;

                Assert.True(days.CheckWorkingDaysCodeExists("L"));
                Assert.False(days.CheckWorkingDaysCodeExists("X"));
                // The name check takes the code being edited and reports a clash only when another
                // code holds the name: Late belongs to L, so asking for E finds it and asking for
                // L does not.
                Assert.True(days.CheckWorkingDaysNameExists("E", "Late"));
                Assert.False(days.CheckWorkingDaysNameExists("L", "Late"));
                Assert.Equal("Late", days.GetWorkingDayByCode("L").data.WKD_Name);
                Assert.Equal("Late", days.GetWorkingDaysForShift("L").data.WKD_Name);
                // The daily lookup yields no row for L, whose seed carries overtime group OG,
                // while E, with no group, is found; the null-conditional lets a null result reach
                // the assertion instead of throwing.
                Assert.Null(days.GetWorkingDaysForDaily("L")?.data);
                Assert.Equal("Early", days.GetWorkingDaysForDaily("E").data.WKD_Name);
                // The full list comes back ordered by code, and the array is compared in that
                // order.
                Assert.Equal(new[] { "E", "L", "N" }, days.GetListAllWorkingDays().Select(d => d.data.WKD_Code));
                // The test sorts before comparing, so only the set of codes linked to C1 is
                // checked.
                Assert.Equal(new[] { "E", "L" }, days.GetListAllWorkingDaysForCompany("C1").Select(d => d.data.WKD_Code).OrderBy(c => c));
                // A code is found only through a company it is linked to: N belongs to C2, so
                // asking within C1 gives nothing.
                Assert.Equal("Night", days.GetFromCodeWithinCompany("C2", "N").data.WKD_Name);
                Assert.Null(days.GetFromCodeWithinCompany("C1", "N")?.data);
                Assert.Equal(new[] { "E", "L" }, WorkingDaysFilteredRepository.Instance.GetListFilteredAllWorkingDaysForCompany("C1").Select(d => d.data.WKD_Code));
                // For several companies the filtered list unites their codes: C1 gives E and L, C2
                // gives N.
                Assert.Equal(new[] { "E", "L", "N" }, WorkingDaysFilteredRepository.Instance.GetListFilteredAllWorkingDaysForCompaniesList(new List<string> { "C1", "C2" }).Select(d => d.data.WKD_Code));
            }
        }

        [Fact]
        public void AWorkingDayIsDuplicatedWithItsBreaksAndCompanies()
        {
            using (var db = new Database())
            {
                db.Execute(Shifts + "INSERT INTO Activities (ACT_Code, ACT_Name) VALUES ('TEA', 'Tea break');"
                    + "INSERT INTO Breaks (BRK_Code, BRK_WKD_Code, BRK_Start, BRK_ACT_Code) VALUES (1, 'E', '1900-01-01 10:00:00', 'TEA'), (2, 'E', '1900-01-01 09:00:00', NULL);");
                var days = WorkingDaysRepository.Instance;

                // Copying E under the name already used by L fails with this exact message, and E2
                // is still free for the next call.
                Assert.Equal("Value already exists", Assert.ThrowsAny<Exception>(() => days.DuplicateWorkingDaysWithChildren("E", "E2", "Late")).Message);
                // On success the call returns the new code.
                Assert.Equal("E2", days.DuplicateWorkingDaysWithChildren("E", "E2", "Early two"));

                // The copy takes the new name and keeps the source's start time.
                Assert.Equal("Early two 06:00", days.GetWorkingDayByCode("E2").data.WKD_Name + " " + days.GetWorkingDayByCode("E2").data.WKD_Start.Value.ToString("HH:mm"));
                // Both breaks are copied and listed by start time, so 09:00 comes first although
                // its break code is the higher one.
                Assert.Equal(new[] { "09:00", "10:00" }, BreaksRepository.Instance.GetListBreaksForWorkingDayCode("E2").Select(b => b.data.BRK_Start.Value.ToString("HH:mm")));
                // The source keeps its own two breaks.
                Assert.Equal(2, BreaksRepository.Instance.GetListBreaksForWorkingDayCode("E").Count);
                // Only the break that names TEA appears in the activity grid; the one with a NULL
                // activity does not.
                Assert.Equal(new[] { "Tea break" }, BreaksActivitiesGridRepository.Instance.GetListBreaksActivitiesForWorkingDayCode("E2").Select(b => b.data.ACT_Name));
                // Company links are copied too: E was linked to C1 only.
                Assert.Equal(new[] { "C1" }, WorkingDayCompaniesRepository.Instance.GetListWorkingDayCompaniesForWorkingDayCode("E2").Select(c => c.data.WDC_CMP_Code));
            }
        }

        [Fact]
        public void AWorkingDaysCompaniesAreReplacedWithinTheUsersCompanies()
        {
            using (var db = new Database())
            {
                // The clerk user may see C1 and C3 but not C2.
                db.Execute(Shifts + "INSERT INTO Companies (CMP_Code, CMP_Name) VALUES ('C1', 'Bakery'), ('C2', 'Cafe'), ('C3', 'Deli');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C1'), ('clerk', 'CMP', 'C3');");
                // Sets the user whose company permissions scope the replacement calls that follow.
                iTimeSettingsHelper.SetiTimeUserName("clerk");
                var links = WorkingDayCompaniesRepository.Instance;

                // N started linked to C2 only; replacing its companies with C3 adds C3 but keeps
                // C2, which lies outside the clerk's companies.
                links.AddCompaniesListByCode("N", new List<string> { "C3" });
                Assert.Equal(new[] { "C2", "C3" }, links.GetListWorkingDayCompaniesForWorkingDayCode("N").Select(c => c.data.WDC_CMP_Code).OrderBy(c => c));
                // Replacing C1's codes with N drops E and L, the codes C1 had before, and links N.
                links.AddCodesListByCompany("C1", new List<string> { "N" });
                Assert.Equal(new[] { "N" }, links.GetListAllForCompany("C1").Select(c => c.data.WDC_WKD_Code));
                // Removes every link of C1.
                links.DeleteByCompany("C1");
                Assert.Empty(links.GetListAllForCompany("C1"));
            }
        }

        [Fact]
        public void ShiftTypesAreCheckedAndListedByName()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Shift_Types (STY_Code, STY_Description) VALUES ('S1', 'Nights'), ('S2', 'Days');");

                Assert.True(Shift_TypesRepository.Instance.CheckShift_TypesCodeExists("S2"));
                Assert.False(Shift_TypesRepository.Instance.CheckShift_TypesCodeExists("S3"));
                // Same rule as the working-day name check: S1 asking for Days clashes with S2,
                // while S2 asking for its own name does not.
                Assert.True(Shift_TypesRepository.Instance.CheckShift_TypesNameExists("S1", "Days"));
                Assert.False(Shift_TypesRepository.Instance.CheckShift_TypesNameExists("S2", "Days"));
                // Listed by description, not by code.
                Assert.Equal(new[] { "Days", "Nights" }, Shift_TypesRepository.Instance.GetListAllShift_Types().Select(s => s.data.STY_Description));
            }
        }

        [Fact]
        public void AnEmployeesContractedMinutesFollowTheirRotaDays()
        {
            using (var db = new Database())
            {
                // Employee 7 works rota R1 and has a daily record on Day naming L. Day 1 contracts
                // 450 minutes for E plus 480 for L, 930 in all, so Day to Day plus two, covering
                // days 1, 2 and 1, gives 930 + 0 + 930 = 1860.
                db.Execute(Shifts + Rota + "INSERT INTO Employees (EMP_ClockNumber, EMP_ROT_Code) VALUES (7, 'R1');"
                    + "INSERT INTO [Daily Records] (DYR_Clock_No, DYR_Shift_Date, DYR_WKD_Code) VALUES (7, '2026-05-04 00:00:00', 'L');");

                // 4 May is day 1 (early 7h30 + late 8h), 5 May day 2 (night, none), 6 May day 1 again.
                Assert.Equal(1860, WorkingDaysRepository.Instance.GetWorkingDayContractedTimeforFlexiTimeCalc(7, Day, Day.AddDays(2)));
                // Whole hours only: day 1 gives 7 + 8 hours.
                Assert.Equal(new[] { 900d, 1800d }, new[] { 1, 2 }.Select(n => WorkingDaysRepository.Instance.GetWorkingDayContractedTime(7, Day, Day.AddDays(n))));
                // Keeping rows with contracted hours drops N, whose WKD_Contracted_Hours is NULL,
                // leaving the two shifts of day 1 in sequence order.
                Assert.Equal(new[] { "1 E", "1 L" }, WorkingDayShiftRotaContractedRepository.Instance.GetWorkingDayShiftRotaContractedForFLexi("R1").Where(s => s.data.WKD_Contracted_Hours.HasValue).Select(s => s.data.WDS_WRD_No + " " + s.data.WDS_WKD_Code));
                // The rota list for a clock number follows the employee's EMP_ROT_Code.
                Assert.Equal(new[] { "R1" }, RotasRepository.Instance.GetRotasListForClockNo(7).Select(r => r.data.ROT_Code));
                // Gives Late for Day, the shift named by the employee's daily record there, and
                // null on Day plus one, where no daily record exists.
                Assert.Equal("Late", WorkingDaysRepository.Instance.GetWorkingDaysForWeeklyOT(Day, 7).data.WKD_Name);
                Assert.Null(WorkingDaysRepository.Instance.GetWorkingDaysForWeeklyOT(Day.AddDays(1), 7));
            }
        }

        [Fact]
        public void ARotaGivesTheShiftsOfADate()
        {
            using (var db = new Database())
            {
                db.Execute(Shifts + Rota);

                // Day plus two is two days into a two-day rota, so the cycle wraps to day 1: (2
                // mod 2) + 1 = 1. Its shifts E and L come back in WDS_SeqNo order, each with day
                // 1's overtime group D1.
                var shifts = welrobex_itime_GetRotaDateShiftSetRepository.Instance.GetRotaDateShiftSet("R1", Day.AddDays(2));
                Assert.Equal(new[] { "E 06:00 D1", "L 14:00 D1" }, shifts.Select(s => s.data.Shift_WKD_Code + " " + s.data.Shift_StartTime.Value.ToString("HH:mm") + " " + s.data.Day_OT_Group_Code));
                // Day plus one to Day plus three, both ends included, gives rota days 2, 1, 2.
                Assert.Equal(new[] { 2, 1, 2 }, WorkingRotaDaysRepository.Instance.ForCodeBetweenDates("R1", Day.AddDays(1), Day.AddDays(3)).Select(d => d.data.WRD_No));
                // Unfiltered, the contracted list also holds night shift N of day 2, ordered by
                // day then sequence.
                Assert.Equal(new[] { "1 E", "1 L", "2 N" }, WorkingDayShiftRotaContractedRepository.Instance.GetWorkingDayShiftRotaContracted("R1").Select(s => s.data.WDS_WRD_No + " " + s.data.WDS_WKD_Code));
            }
        }

        [Fact]
        public void RotasAreCheckedAndListedForACompany()
        {
            using (var db = new Database())
            {
                // Seeds plain rota A, multi-rotation parent M at level 1 with its level-2 rotation
                // M-002, site rota S flagged Y and Z with zero days; all are linked to C1, and A
                // also to C2.
                db.Execute("INSERT INTO Rotas (ROT_Code, ROT_Name, ROT_Days, ROT_RotationLevel, ROT_RotationParentRota, ROT_IsRSASiteRota) VALUES"
                    + " ('A', 'Days', 7, 0, NULL, 'N'), ('M', 'Multi', 14, 1, 'M', 'N'), ('M-002', 'Multi-002', 14, 2, 'M', 'N'), ('S', 'Site', 7, 0, NULL, 'Y'), ('Z', 'Empty', 0, 0, NULL, 'N');"
                    + "INSERT INTO Link_CMP2ROT (LC2R_CMP_Code, LC2R_ROT_Code) VALUES ('C1', 'A'), ('C1', 'M'), ('C1', 'M-002'), ('C1', 'S'), ('C1', 'Z'), ('C2', 'A');");
                var rotas = RotasRepository.Instance;

                Assert.True(rotas.CheckRotasCodeExists("M-002"));
                Assert.False(rotas.CheckRotasCodeExists("B"));
                // Same clash rule as for working days: A asking for Site clashes with S, S asking
                // for its own name does not.
                Assert.True(rotas.CheckRotasNameExists("A", "Site"));
                Assert.False(rotas.CheckRotasNameExists("S", "Site"));
                // True for a code that rotas name as ROT_RotationParentRota: M is parent of M and
                // M-002, while A's parent is NULL.
                Assert.True(rotas.CheckRotasMultiParentRotaCodeExists("M"));
                Assert.False(rotas.CheckRotasMultiParentRotaCodeExists("A"));
                // Multi clashes for a new rota B because rotation M-002 is named Multi-002.
                Assert.True(rotas.CheckRotasMultiNameExists("B", "Multi"));
                Assert.Equal(new[] { "A", "M", "M-002", "S", "Z" }, rotas.GetListAllRotas().Select(r => r.data.ROT_Code));
                // Main rotas leave out M-002, the only row above level 1.
                Assert.Equal(new[] { "A", "M", "S", "Z" }, rotas.GetListAllMainRotas().Select(r => r.data.ROT_Code));
                Assert.Equal(new[] { "M", "M-002" }, rotas.GetListRotasForRotaCodeOrParentRotaCode("M").Select(r => r.data.ROT_Code));
                // The RSA list for C1 holds only S, the rota flagged Y.
                Assert.Equal(new[] { "S" }, rotas.GetListAllRSARotasForCompany("C1").Select(r => r.data.ROT_Code));
                // The non-RSA list for C1 leaves out S, the level-2 rotation M-002 and Z, which
                // has zero days.
                Assert.Equal(new[] { "A", "M" }, rotas.GetListAllNonRSARotasForCompany("C1").Select(r => r.data.ROT_Code));
                // Only M is both a rotation parent and at level 1 among C1's rotas.
                Assert.Equal(new[] { "M" }, rotas.GetListAllMultiRotationRotasForCompany("C1").Select(r => r.data.ROT_Code));
                Assert.Equal(new[] { "Z" }, rotas.GetListAllRotasbyEmpRotaCode("Z").Select(r => r.data.ROT_Code));
            }
        }

        [Fact]
        public void AMultiRotationNameClashesWithTheNumberedNamesOfAnotherRotasRotations()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Rotas (ROT_Code, ROT_Name, ROT_RotationParentRota) VALUES ('M-002', 'Multi-002', 'M'), ('N-002', 'Nights-2', 'N');");
                var rotas = RotasRepository.Instance;

                // The clash test ignores case: multi matches Multi-002, a rotation of parent M.
                Assert.True(rotas.CheckRotasMultiNameExists("B", "multi"));
                // M asking for Multi is no clash, since Multi-002 is its own rotation.
                Assert.False(rotas.CheckRotasMultiNameExists("M", "Multi"));
                // Nights-2 does not count as a numbered name of Nights, while Multi-002 counts for
                // Multi.
                Assert.False(rotas.CheckRotasMultiNameExists("B", "Nights"));
                // Multi-0 is no match either, so a partial prefix of the numbered name does not
                // clash.
                Assert.False(rotas.CheckRotasMultiNameExists("B", "Multi-0"));
            }
        }

        [Fact]
        public void ARotationsLevelsAreRenamedAndRemoved()
        {
            using (var db = new Database())
            {
                // Seeds three levels of multi rotation M, one rota day on the parent and links
                // from C1 to M and M-002.
                db.Execute("INSERT INTO Rotas (ROT_Code, ROT_Name, ROT_Days, ROT_RotationLevel, ROT_RotationParentRota) VALUES ('M', 'Multi', 14, 1, 'M'), ('M-002', 'Multi-002', 14, 2, 'M'), ('M-003', 'Multi-003', 14, 3, 'M');"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No) VALUES ('M', 1);"
                    + "INSERT INTO Link_CMP2ROT (LC2R_CMP_Code, LC2R_ROT_Code) VALUES ('C1', 'M'), ('C1', 'M-002');");
                var rotas = RotasRepository.Instance;

                // The alias goes to the rotation at level 2 of parent M, so only M-002 carries it.
                rotas.UpdateRotationLevelAlias("M", 2, "Week two");
                Assert.Equal(new[] { "M-002" }, rotas.GetListAllRotas().Where(r => r.data.ROT_RotationLevelAlias == "Week two").Select(r => r.data.ROT_Code));
                // Links of the rotations go first, then the rotations themselves; parent M and its
                // link survive, and M-003, which had no link, goes as well.
                Link_CMP2ROTRepository.Instance.DeleteByMultiParentRotaCodeExcludingParent("M");
                rotas.DeleteRotasForMultiParentRotaCodeExcludingParent("M");
                Assert.Equal(new[] { "M" }, rotas.GetListAllRotas().Select(r => r.data.ROT_Code));
                Assert.Equal(new[] { "M" }, Link_CMP2ROTRepository.Instance.GetListAllForCompany("C1").Select(l => l.data.LC2R_ROT_Code));

                // The code change is made table by table, rota row, its days, then its company
                // links, and the assertions below check each table under N.
                rotas.UpdateRotasChangeRotaCode("M", "N");
                WorkingRotaDaysRepository.Instance.UpdateWorkingRotaDaysChangeRotaCode("M", "N");
                Link_CMP2ROTRepository.Instance.UpdateLink_CMP2ROTChangeRotaCode("M", "N");
                // Loading the business object by the new code finds the renamed row with its old
                // name.
                Assert.Equal("Multi", new Business.Rotas("N").data.ROT_Name);
                // Returns the number of day rows filed under N: the one moved from M.
                Assert.Equal(1, WorkingRotaDaysRepository.Instance.CountDeleteWorkingRotaDaysForRota("N"));
                Assert.Equal(new[] { "C1" }, Link_CMP2ROTRepository.Instance.GetListLink_CMP2ROTForRotaCode("N").Select(l => l.data.LC2R_CMP_Code));
            }
        }

        [Fact]
        public void ARotaIsDuplicatedWithItsLevelsLinksDaysAndShifts()
        {
            using (var db = new Database())
            {
                db.Execute(Shifts + "INSERT INTO Rotas (ROT_Code, ROT_Name, ROT_Days, ROT_RotationLevel, ROT_RotationParentRota) VALUES ('M', 'Multi', 2, 1, 'M'), ('M-002', 'Multi-002', 2, 2, 'M');"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('M', 1, 'E'), ('M', 2, 'L'), ('M-002', 1, 'L'), ('M-002', 2, 'E');"
                    + "INSERT INTO Working_Day_Shifts (WDS_WRD_ROT_Code, WDS_WRD_No, WDS_WKD_Code, WDS_SeqNo) VALUES ('M', 1, 'E', 1), ('M-002', 1, 'L', 1);"
                    + "INSERT INTO Link_CMP2ROT (LC2R_CMP_Code, LC2R_ROT_Code) VALUES ('C1', 'M'), ('C1', 'M-002');");
                var rotas = RotasRepository.Instance;

                // Duplicating to an existing code fails with the same message as a name clash.
                Assert.Equal("Value already exists", Assert.ThrowsAny<Exception>(() => rotas.DuplicateRotasWithChildren("M", "M-002", "Copy")).Message);
                // The new code is returned.
                Assert.Equal("C", rotas.DuplicateRotasWithChildren("M", "C", "Copy"));

                // Every level is copied: parent M becomes C and rotation M-002 becomes C-002,
                // named Copy-002, both with parent C.
                Assert.Equal(new[] { "C Copy C", "C-002 Copy-002 C" }, rotas.GetListRotasForRotaCodeOrParentRotaCode("C").Select(r => r.data.ROT_Code + " " + r.data.ROT_Name + " " + r.data.ROT_RotationParentRota));
                // Days keep their numbers and shifts: M-002 had L on day 1 and E on day 2.
                Assert.Equal(new[] { "L", "E" }, WorkingRotaDaysRepository.Instance.GetWorkingRotaDaysListForRota("C-002").Select(d => d.data.WRD_Shift));
                // Day 1's shift set is copied with the day.
                Assert.Equal(1, Working_Day_ShiftsRepository.Instance.GetShiftCount("C-002", 1));
                // Company links of both levels are copied into C1.
                Assert.Equal(new[] { "C", "C-002", "M", "M-002" }, Link_CMP2ROTRepository.Instance.GetListAllForCompany("C1").Select(l => l.data.LC2R_ROT_Code).OrderBy(c => c));
                // The sources keep their four day rows.
                Assert.Equal(4, WorkingRotaDaysRepository.Instance.CountDeleteWorkingRotaDaysForRota("M") + WorkingRotaDaysRepository.Instance.CountDeleteWorkingRotaDaysForRota("M-002"));
            }
        }

        [Fact]
        public void ARotationsDaysAreCreatedBlankAndGivenShiftsAtEachLevelsOffset()
        {
            using (var db = new Database())
            {
                // Parent M and rotation M-002 each have 4 days, with a rotation length of 2.
                db.Execute(Shifts + "INSERT INTO Rotas (ROT_Code, ROT_Name, ROT_Days, ROT_RotationLength, ROT_RotationLevel, ROT_RotationParentRota) VALUES ('M', 'Multi', 4, 2, 1, 'M'), ('M-002', 'Multi-002', 4, 2, 2, 'M');");
                var days = WorkingRotaDaysRepository.Instance;

                // One call builds blank days for every level of M: 4 for M and 4 for M-002, 8 in
                // all.
                days.CreateBlankWorkingAllRotaDays("M");
                Assert.Equal(8, days.CountDeleteWorkingRotaDaysForRota("M") + days.CountDeleteWorkingRotaDaysForRota("M-002"));

                // Setting day 1 of M also sets the matching day of the rotation, shifted by the
                // rotation length per level: level 2 gets day 1 + 2 = 3.
                days.UpdateWorkingRotaDaysShiftAndOvertimeForAllRotaAndNumber("M", new List<int> { 1 }, "E", "D1");
                Assert.Equal(new[] { "1 E D1" }, days.GetWorkingRotaDaysListForRota("M").Where(d => d.data.WRD_Shift != null).Select(d => d.data.WRD_No + " " + d.data.WRD_Shift + " " + d.data.WRD_OGD_Code));
                Assert.Equal(new[] { 3 }, days.GetWorkingRotaDaysListForRota("M-002").Where(d => d.data.WRD_Shift == "E").Select(d => d.data.WRD_No));

                // Gives day 2 the shifts E then L, with no assignment or next-day times, and T
                // passed as the char argument.
                days.UpdateWorkingRotaDaysShiftAndOvertimeAndAssignmentAndNextDayForAllRotaAndNumber("M", new List<int> { 2 }, new List<string> { "E", "L" },
                    new List<DateTime?> { null, null }, new List<DateTime?> { null, null }, null, 'T', null);
                // The shift grid names both shifts of day 2 in order.
                Assert.Equal(new[] { "Early", "Late" }, Working_Day_ShiftsGridRepository.Instance.GetListWorking_Day_ShiftsGridForRotaCodeAndNumber("M", 2).Select(s => s.data.WKD_Name));
                var grid = WorkingRotaDaysGridRepository.Instance.GetListWorkingRotaDaysWorkingDayForRota("M");
                // Per day the grid gives the shift count and the rota day's shift name: day 1 has
                // the single shift set above, day 2 both with Early as its shift, and days 3 and 4
                // none and no name.
                Assert.Equal(new[] { "1 1 Early", "2 2 Early", "3 0 ", "4 0 " }, grid.Select(d => d.data.WRD_No + " " + d.data.WDS_SHIFT_COUNT + " " + d.data.WKD_Name));
                // The level-2 match of day 2 is day 4, which also has two shifts.
                Assert.Equal(2, Working_Day_ShiftsRepository.Instance.GetShiftCount("M-002", 4));

                // Shifts are deleted before days, and both calls reach the rotation: M-002 ends
                // with no days and no shifts.
                Working_Day_ShiftsRepository.Instance.DeleteWorking_Day_ShiftsForRota("M");
                days.DeleteWorkingRotaDaysForAllRota("M");
                Assert.Equal(0, days.CountDeleteWorkingRotaDaysForRota("M-002") + Working_Day_ShiftsRepository.Instance.GetShiftCount("M-002", 4));
            }
        }

        [Fact]
        public void WorkingPlansAreCheckedListedAndGivenTheirDays()
        {
            using (var db = new Database())
            {
                // P1 has 3 days starting on Day; P2 has one day and no start.
                db.Execute("INSERT INTO [Working Plan] (WOP_Code, WOP_Name, WOP_Date, WOP_Days) VALUES ('P1', 'Winter', '2026-05-04 00:00:00', 3), ('P2', 'Autumn', NULL, 1);"
                    + "INSERT INTO [Working Plan Day] (WPD_Code, WPD_Description) VALUES ('A', 'Packing'), ('B', 'Baking');");
                var plans = WorkingPlanRepository.Instance;

                Assert.True(plans.CheckWorkingPlanCodeExists("P2"));
                Assert.False(plans.CheckWorkingPlanCodeExists("P3"));
                // Same clash rule: P1 asking for Autumn clashes with P2, P2 asking for its own
                // name does not.
                Assert.True(plans.CheckWorkingPlanNameExists("P1", "Autumn"));
                Assert.False(plans.CheckWorkingPlanNameExists("P2", "Autumn"));
                // Listed by name, not by code.
                Assert.Equal(new[] { "Autumn", "Winter" }, plans.GetListAllWorkingPlan().Select(p => p.data.WOP_Name));

                // Creates days 1 to 3 of P1 with no plan day; the next two calls set their codes.
                WorkingPlanDaysRepository.Instance.CreateRotaDays("P1", 3);
                // Assigns plan day B to days 1 and 3, then A to day 2.
                WorkingPlanDaysRepository.Instance.UpdateWorkingPlanDays("P1", "B", new List<int> { 1, 3 });
                WorkingPlanDaysRepository.Instance.UpdateWorkingPlanDays("P1", "A", new List<int> { 2 });
                Assert.Equal("B", WorkingPlanDaysRepository.Instance.GetByCodeAndDay("P1", 3).data.WOD_WPD_Code);
                // Grid rows come in day order with the plan days' descriptions.
                Assert.Equal(new[] { "Baking", "Packing", "Baking" }, WorkingPlanDaysGridRepository.Instance.GetListForWorkingPlanCode("P1").Select(d => d.data.WPD_Description));
                WorkingPlanDaysRepository.Instance.DeleteByWorkingPlan("P1");
                Assert.Empty(WorkingPlanDaysGridRepository.Instance.GetListForWorkingPlanCode("P1"));
            }
        }

        [Fact]
        public void WorkingPlanDaysAreCheckedListedAndGivenTheirActivities()
        {
            using (var db = new Database())
            {
                // A is linked to C1 and C2, C only to C2, B to none.
                db.Execute("INSERT INTO [Working Plan Day] (WPD_Code, WPD_Description) VALUES ('A', 'Packing'), ('B', 'Baking'), ('C', 'Cleaning');"
                    + "INSERT INTO Link_CMP2WPD (LC2WPD_CMP_Code, LC2WPD_WPD_Code) VALUES ('C1', 'A'), ('C2', 'A'), ('C2', 'C');"
                    + "INSERT INTO Activities (ACT_Code, ACT_Name) VALUES ('PK', 'Pack');"
                    + "INSERT INTO [Cost Centres] (CC_Code, CC_Name) VALUES ('X', 'Bakery');"
                    + "INSERT INTO [Sub Working Plan Day] (SWD_WPD_Code, SWD_ACT_Code, SWD_CC_Code, SWD_Start) VALUES ('A', 'PK', NULL, '1900-01-01 10:00:00'), ('A', NULL, 'X', '1900-01-01 08:00:00');");
                var planDays = WorkingPlanDayRepository.Instance;

                Assert.True(planDays.CheckWorkingPlanDayCodeExists("C"));
                Assert.False(planDays.CheckWorkingPlanDayCodeExists("D"));
                Assert.True(planDays.CheckWorkingPlanDayNameExists("A", "Baking"));
                Assert.False(planDays.CheckWorkingPlanDayNameExists("B", "Baking"));
                Assert.Equal(new[] { "Baking", "Cleaning", "Packing" }, planDays.GetListAllWorkingPlanDay().Select(d => d.data.WPD_Description));
                // Asking for C2 gives A and C.
                Assert.Equal(new[] { "A", "C" }, planDays.GetListAllWorkingPlanDayForCompaniesList(new List<string> { "C2" }).Select(d => d.data.WPD_Code));
                // The code lookup returns a list, here of one row.
                Assert.Equal(new[] { "Cleaning" }, planDays.get_WorkingPlanDayByCode("C").Select(d => d.data.WPD_Description));
                // Sub days come by start time: the 08:00 row has only cost centre X and the 10:00
                // row only activity PK, and the missing name is empty text.
                Assert.Equal(new[] { "/Bakery", "Pack/" }, SubWorkingPlanDayGridRepository.Instance.GetListSubWorkingPlanDayGridForWorkingPlanDay("A").Select(s => s.data.ACT_Name + "/" + s.data.CC_Name));
            }
        }

        [Fact]
        public void AnEmployeesPlanDayIsTheirRecordOrElseTheirPlansDayOfTheCycle()
        {
            using (var db = new Database())
            {
                // P1 cycles two days from Day, A on day 1 and B on day 2; employee 7 follows P1
                // and has records naming C on Day plus one and Day plus five.
                db.Execute("INSERT INTO [Working Plan] (WOP_Code, WOP_Name, WOP_Date, WOP_Days) VALUES ('P1', 'Winter', '2026-05-04 00:00:00', 2);"
                    + "INSERT INTO [Working Plan Day] (WPD_Code, WPD_Description) VALUES ('A', 'Packing'), ('B', 'Baking'), ('C', 'Cleaning');"
                    + "INSERT INTO [Working Plan Days] (WOD_WOP_Code, WOD_No, WOD_WPD_Code) VALUES ('P1', 1, 'A'), ('P1', 2, 'B');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_WOP_Code) VALUES (7, 'P1');"
                    + "INSERT INTO [Working Plan Records] (WPR_Clock_No, WPR_Shift_Date, WPR_WPD_Code) VALUES (7, '2026-05-05 00:00:00', 'C'), (7, '2026-05-09 00:00:00', 'C');");
                var planDays = WorkingPlanDayRepository.Instance;

                // A record for the date wins over the plan.
                Assert.Equal("Cleaning", planDays.GetWorkingPlanDayForClockNumberAndShiftDate(7, Day.AddDays(1)).data.WPD_Description);
                // With no record the cycle decides: offset 2, and 2 mod 2 = 0, picks day 1, A.
                Assert.Equal("Packing", planDays.GetWorkingPlanDayForClockNumberAndShiftDate(7, Day.AddDays(2)).data.WPD_Description);
                // Offset 3 gives 3 mod 2 = 1, so day 2, B.
                Assert.Equal("Baking", planDays.GetWorkingPlanDayForClockNumberAndShiftDate(7, Day.AddDays(3)).data.WPD_Description);
                // Records from Day to Day plus five, both ends included, are the two on Day plus
                // one and Day plus five.
                Assert.Equal(2, WorkingPlanRecordsRepository.Instance.get_WorkingPlanRecordsByShiftAndClockNumber(7, Day, Day.AddDays(5)).Count);
                WorkingPlanRecordsRepository.Instance.DeleteForClockNoAndShiftDate(7, Day.AddDays(1));
                // Once the record is gone, offset 1 falls back to plan day 2, Baking.
                Assert.Equal("Baking", planDays.GetWorkingPlanDayForClockNumberAndShiftDate(7, Day.AddDays(1)).data.WPD_Description);
            }
        }

        [Fact]
        public void PendingRotaChangesAreListedCountedAndDeleted()
        {
            using (var db = new Database())
            {
                // Seeds pending changes to R1 on Day for employees 7 and 8, and one processed
                // change to R2 for 8. User all has USR_Employees Y, while clerk has N and
                // permission for C2 only.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code) VALUES (7, 'Ann', 'Lee', 'C1'), (8, 'Bob', 'Ray', 'C2');"
                    + "INSERT INTO [Rota Change] (EMP_Clocknumber, ROT_Code, StartDate, RC_Processed) VALUES (7, 'R1', '2026-05-04 00:00:00', 0), (8, 'R1', '2026-05-04 00:00:00', 0), (8, 'R2', '2026-05-11 00:00:00', 1);"
                    + "INSERT INTO Users (USR_Name, USR_Employees) VALUES ('clerk', 'N'), ('all', 'Y');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('clerk', 'CMP', 'C2');");
                var changes = RotaChangeRepository.Instance;

                iTimeSettingsHelper.SetiTimeUserName("all");
                // With user all, both pending changes on Day are listed, whatever the employees'
                // companies.
                Assert.Equal(new[] { "Ann", "Bob" }, changes.GetListRotaChangesPending(Day, 0).Select(c => c.data.EMP_Forename).OrderBy(n => n));
                // With no date and 1, only Bob is returned, the one employee with a row whose
                // RC_Processed is 1.
                Assert.Equal(new[] { "Bob" }, changes.GetListRotaChangesPending(null, 1).Select(c => c.data.EMP_Forename));
                iTimeSettingsHelper.SetiTimeUserName("clerk");
                // Under clerk only employee 8, in C2, is listed.
                Assert.Equal(new[] { "Bob" }, changes.GetListRotaChangesPending(Day, 0).Select(c => c.data.EMP_Forename));

                // Returns false while a change for employee 7 starts on Day and true once it has
                // been deleted.
                Assert.False(changes.GetEmployeeRotaChangeCountForDate(7, Day));
                changes.DeleteForClockNoAndStartDate(7, Day);
                Assert.True(changes.GetEmployeeRotaChangeCountForDate(7, Day));
            }
        }

        [Fact]
        public void ARotaDayIsResetUnlessItIsClocked()
        {
            using (var db = new Database())
            {
                // Employee 7 has daily and shift records on Day and Day plus one; only the later
                // shift record has a start time.
                db.Execute(Shifts + Rota + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code, EMP_Badge_Id) VALUES (7, 'Ann', 'Lee', 'C1', 'R1', 'B7');"
                    + "INSERT INTO [Daily Records] (DYR_Clock_No, DYR_Shift_Date, DYR_WKD_Code) VALUES (7, '2026-05-04 00:00:00', 'E'), (7, '2026-05-05 00:00:00', 'N');"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_Start_Time) VALUES (7, '2026-05-04 00:00:00', 'E', NULL), (7, '2026-05-05 00:00:00', 'N', '1900-01-01 22:00:00');");
                var changes = RotaChangeRepository.Instance;

                // On Day the reset returns false and deletes both the daily record and the shift
                // record.
                Assert.False(changes.ResetRotaDay(7, Day, out string message));
                Assert.Empty(DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(7, Day, Day));
                Assert.Empty(Shift_RecordsRepository.Instance.GetShiftRecords(7, Day, Day));

                // On Day plus one, where the shift record has a start time, the reset returns true
                // with a message giving the name, badge and clock number, then the reason.
                Assert.True(changes.ResetRotaDay(7, Day.AddDays(1), out message));
                Assert.StartsWith("Ann Lee(B7 ClockNo=7)", message);
                Assert.EndsWith("Cannot update shift, clocking records already exist.", message);
                // That shift record is kept.
                Assert.Single(Shift_RecordsRepository.Instance.GetShiftRecords(7, Day.AddDays(1), Day.AddDays(1)));
            }
        }
    }
}
