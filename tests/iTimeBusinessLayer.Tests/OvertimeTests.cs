/*
 * Checks the overtime side of the business layer: daily overtime worked out from shift bands and
 * zoned windows, contracted minutes, authorising and totalling overtime rows, apportioning
 * overtime into extra pay items or leave, overtime groups and categories, exceptions and
 * exceptional items, and the flexitime calculation. Overtime rows are saved through OvertimeDaily
 * and read back through the data layer by their code, so each assertion sees what was stored.
 * Tests that use the current user set it and clear it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Overtime and exceptions: daily overtime, groups, apportionment, exceptional items
    /// (TransactSqlValueTests holds the date-text lookups of overtime rows and apportionment).</summary>
    public class OvertimeTests
    {
        /// <summary>
        /// Shift date shared by the tests here; rows inserted by SQL use the same day as text.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        /// <summary>
        /// Reads an overtime row by code straight from the data layer; a deleted row reads as null.
        /// </summary>
        private static OvertimeDailyDTO Overtime(int code)
        {
            return DataLayer.GetDataLayer.GetObject<OvertimeDailyDTO>(code);
        }

        /// <summary>
        /// Saves an overtime row for clock 7, by default of type DF and category OT1 on Day, and
        /// returns the code assigned on save.
        /// </summary>
        private static int SaveOvertime(int minutes, string type = "DF", string category = "OT1", DateTime? day = null)
        {
            var overtime = new OvertimeDaily(new OvertimeDailyDTO { OTD_Clock_No = 7, OTD_Shift_Date = day ?? Day, OTD_Type = type, OTD_OVC_Code = category, OTD_Mins = minutes });
            overtime.SaveRecord();
            return overtime.data.OTD_Code;
        }

        /// <summary>
        /// Date text at midnight a given number of days from today, for the flexitime rows whose
        /// periods must sit around the current date.
        /// </summary>
        private static string FromToday(int days)
        {
            return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd 00:00:00");
        }

        /// <summary>
        /// CalculateOvertime takes the minutes worked beyond the contracted day and fills the
        /// shift's fixed bands in order, pricing each band from its category.
        /// </summary>
        [Fact]
        public void DailyOvertimeBeyondTheContractedDayFillsTheWorkingDaysBandsAtTheirRates()
        {
            using (var db = new Database())
            {
                // The rate is 10 an hour; the shift contracts 07:30, or 450 minutes, with a first
                // band of 60 minutes at OT1 and a second of 120 at OT2, and two activity rows add
                // up to 600 minutes worked.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_Pay_Select, EMP_Hourly_Rate) VALUES (7, 'C1', 'E', 10);"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Contracted, WKD_Contracted_Hours, WKD_OTFixed_H1, WKD_OTFixed_C1, WKD_OTFixed_H2, WKD_OTFixed_C2)"
                    + " VALUES ('D', 'Y', '1899-12-30 07:30:00', '1899-12-30 01:00:00', 'OT1', '1899-12-30 02:00:00', 'OT2');"
                    + "INSERT INTO [Overtime Categories] (OVC_Code, OVC_Factor, OVC_Min_Hrs) VALUES ('OT1', 150, 0);"
                    + "INSERT INTO [Overtime Categories] (OVC_Code, OVC_Rate, OVC_Min_Hrs) VALUES ('OT2', 30, 0);"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code) VALUES (7, '2026-05-04 00:00:00', 'D');"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_WKD_Code, ACR_Time) VALUES (7, '2026-05-04 00:00:00', 'D', 400), (7, '2026-05-04 00:00:00', 'D', 200);");
                // Lists only the DF rows, as category, minutes and hourly rate.
                Func<string[]> daily = () => OvertimeDailyRepository.Instance.GetForClockAndDateRange(7, Day, Day).Select(o => o.data)
                    .Where(o => o.OTD_Type == "DF").Select(o => o.OTD_OVC_Code + ":" + o.OTD_Mins + ":" + o.OTD_Hourly_Rate).ToArray();

                // 600 worked less 450 contracted: 60 in the first band at 150% of 10, 90 in the second at 30 less the basic 10.
                OvertimeCalculationsRepository.Instance.CalculateOvertime(7, Day, "D");
                Assert.Equal(new[] { "OT1:60:15", "OT2:90:20" }, daily());
                // Another 30 minutes makes 180 over: 60 fill the first band and 120 exactly fill
                // the second.
                db.Execute("INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_WKD_Code, ACR_Time) VALUES (7, '2026-05-04 00:00:00', 'D', 30);");
                // Recalculating replaces the day's rows rather than adding to them, so each band
                // still has one row.
                OvertimeCalculationsRepository.Instance.CalculateOvertime(7, Day, "D");
                Assert.Equal(new[] { "OT1:60:15", "OT2:120:20" }, daily());
            }
        }

        /// <summary>
        /// Minutes worked inside a zoned window go to that window's category and are taken out of
        /// the minutes left for the fixed band.
        /// </summary>
        [Fact]
        public void EveryZonedWindowWorkedIsTakenOffTheDailyOvertime()
        {
            using (var db = new Database())
            {
                // The single activity runs from 06:00 to 19:00, covering both zoned windows, 06:00
                // to 07:00 and 18:00 to 19:00; the fixed band allows up to 300 minutes.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_Pay_Select, EMP_Hourly_Rate) VALUES (7, 'C1', 'E', 10);"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Contracted, WKD_Contracted_Hours, WKD_OTFixed_H1, WKD_OTFixed_C1, WKD_OTZoned_S1, WKD_OTZoned_F1, WKD_OTZoned_C1, WKD_OTZoned_S2, WKD_OTZoned_F2, WKD_OTZoned_C2)"
                    + " VALUES ('D', 'Y', '1899-12-30 07:30:00', '1899-12-30 05:00:00', 'OT1', '1899-12-30 06:00:00', '1899-12-30 07:00:00', 'Z1', '1899-12-30 18:00:00', '1899-12-30 19:00:00', 'Z2');"
                    + "INSERT INTO [Overtime Categories] (OVC_Code, OVC_Factor, OVC_Min_Hrs) VALUES ('OT1', 100, 0);"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code) VALUES (7, '2026-05-04 00:00:00', 'D');"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_WKD_Code, ACR_Time, ACR_Start_Date, ACR_Start_Time, ACR_Finish_Date, ACR_Finish_Time)"
                    + " VALUES (7, '2026-05-04 00:00:00', 'D', 600, '2026-05-04 00:00:00', '1899-12-30 06:00:00', '2026-05-04 00:00:00', '1899-12-30 19:00:00');");

                // 600 worked less 450 contracted less the two zoned hours leaves 30 for the fixed band.
                OvertimeCalculationsRepository.Instance.CalculateOvertime(7, Day, "D");
                // Rows of type SF are left out of the comparison and the rest are sorted.
                Assert.Equal(new[] { "DF:OT1:30", "DZ:Z1:60", "DZ:Z2:60" }, OvertimeDailyRepository.Instance.GetForClockAndDateRange(7, Day, Day)
                    .Where(o => o.data.OTD_Type != "SF").Select(o => o.data.OTD_Type + ":" + o.data.OTD_OVC_Code + ":" + o.data.OTD_Mins).OrderBy(o => o));
            }
        }

        /// <summary>
        /// getContractedMinutes adds up the contracted hours of each shift on the day, unless the
        /// day's overtime group changes that.
        /// </summary>
        [Fact]
        public void ContractedMinutesAddUpTheShiftsUnlessTheDayHasAnOvertimeGroup()
        {
            using (var db = new Database())
            {
                // Both days carry shifts D and E of 450 minutes each; Day is in group G1, which is
                // not contracted, and the next day has a blank group code.
                db.Execute("INSERT INTO [Working Days] (WKD_Code, WKD_Contracted, WKD_Contracted_Hours) VALUES ('D', 'Y', '1899-12-30 07:30:00'), ('E', 'Y', '1899-12-30 07:30:00');"
                    + "INSERT INTO [Overtime Group Day] (OGD_Code, OGD_Contracted) VALUES ('G1', 'N');"
                    + "INSERT INTO [Daily Records] (DYR_Clock_No, DYR_Shift_Date, DYR_OGD_Code) VALUES (7, '2026-05-04 00:00:00', 'G1'), (7, '2026-05-05 00:00:00', '');"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code) VALUES (7, '2026-05-04 00:00:00', 'D'), (7, '2026-05-04 00:00:00', 'E'), (7, '2026-05-05 00:00:00', 'D'), (7, '2026-05-05 00:00:00', 'E');");

                // A shift worker's uncontracted group keeps one shift's minutes; a blank group code is no group.
                Assert.Equal(new[] { 450d, 900d }, new[] { Day, Day.AddDays(1) }.Select(d => OvertimeCalculationsRepository.Instance.getContractedMinutes(7, d, d)));
            }
        }

        /// <summary>
        /// Overtime rows are authorised and unauthorised, their minutes are split into valid and
        /// invalid from the flags, and the rows are totalled by day and deleted by type.
        /// </summary>
        [Fact]
        public void OvertimeIsAuthorisedUnauthorisedAndTotalledByDay()
        {
            using (new Database())
            {
                // Day gets a DF row of 90, an SF row of 30 and a WK row of 45; the next day gets a
                // DZ row of 20.
                int first = SaveOvertime(90), shift = SaveOvertime(30, "SF"), weekly = SaveOvertime(45, "WK"), next = SaveOvertime(20, "DZ", day: Day.AddDays(1));
                iTimeSettingsHelper.SetiTimeUserName("ann");
                try
                {
                    OvertimeDailyRepository.Instance.UnauthoriseOvertimeDailyRecord(first);
                    // The valid and invalid split is worked out from the flags, so it is
                    // recomputed after each flag change.
                    OvertimeDailyRepository.Instance.UpdateOvertimeDailyValidAndInvalidMin(first);
                    // Once unauthorised, both flags read Y, all 90 minutes are invalid, and the
                    // user name is kept in OTD_Id.
                    Assert.Equal(new object[] { 'Y', 'Y', 0, 90, "ann" }, new object[] { Overtime(first).OTD_Authorised, Overtime(first).OTD_Authorised1, Overtime(first).OTD_Valid_MIns, Overtime(first).OTD_Invalid_Mins, Overtime(first).OTD_Id });
                    OvertimeDailyRepository.Instance.authoriseOvertimeDailyRecord(first, true, false);
                    OvertimeDailyRepository.Instance.UpdateOvertimeDailyValidAndInvalidMin(first);
                    // Authorising the first level clears OTD_Authorised1 to the empty char and
                    // moves the 90 minutes to valid.
                    Assert.Equal(new object[] { 'Y', '\0', 90, 0 }, new object[] { Overtime(first).OTD_Authorised, Overtime(first).OTD_Authorised1, Overtime(first).OTD_Valid_MIns, Overtime(first).OTD_Invalid_Mins });
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }

                // Day totals 90 + 30 = 120 and the next day totals 20; the weekly row's 45 is not
                // counted.
                Assert.Equal(new[] { "120", "20" }, OvertimeDailyRepository.Instance.getDailyOvertimeTotalsRecords(7, Day, Day.AddDays(6)).Select(o => o.data.OTD_Mins.ToString()));
                // The weekly row is left out of this check as well.
                Assert.Equal(new[] { first, shift, next }, OvertimeDailyRepository.Instance.CheckOTExits(7, Day, Day.AddDays(6)).Select(o => o.data.OTD_Code));
                // After the WK and D deletions, the DF and SF rows of Day remain, while the WK row
                // and the next day's DZ row are gone.
                OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(7, Day, Day.AddDays(1), "WK", "");
                OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(7, Day, Day.AddDays(1), "D", "");
                Assert.Equal(new[] { first, shift }, DataLayer.GetDataLayer.GetObjectList<OvertimeDailyDTO>().Select(o => o.OTD_Code));
                Assert.Null(Overtime(weekly));
            }
        }

        /// <summary>
        /// Apportioning splits minutes off an authorised overtime row into an extra pay item or
        /// holiday entitlement, and deleting the apportionment gives the minutes and the
        /// entitlement back.
        /// </summary>
        [Fact]
        public void ApportionedOvertimeBecomesAnExtraPayItemAndLeaveAndIsTakenBack()
        {
            using (new Database())
            {
                // Holiday entitlement starts at 10.
                new EmployeesDTO { EMP_ClockNumber = 7, EMP_HOL_Entitled1 = 10 }.Save();
                new OvertimeCategoriesDTO { OVC_Code = "OT1", OVC_Apportion = 1 }.Save();
                // The Bonus item carries a default of 5 and is locked, and the extra pay record
                // takes on both.
                int item = new EXCEPTIONALITEMSTYPESDTO { EXI_Name = "Bonus", EXI_MoneyDefault = 5, EXI_Locked = 'Y' }.Save().EXI_Code;
                int code = SaveOvertime(200);
                // The row is authorised before apportioning; AllowApportionment then returns OT1
                // with its apportion flag.
                OvertimeDailyRepository.Instance.authoriseOvertimeDailyRecord(code, true, true);
                Assert.Equal(new[] { 1 }, OvertimeCategoriesRepository.Instance.AllowApportionment(0, code.ToString()).Select(c => c.data.OVC_Apportion));

                // Each call passes a single split of the given type and minutes for the overtime
                // row and returns the repository's status text.
                Func<string, int, string, string> apportion = (type, minutes, grid) => OvertimeApportionmentRepository.Instance.CreateOvertimeApportionment(code, 7, Day,
                    new List<OvertimeApportionmentRepository.oaRecord> { new OvertimeApportionmentRepository.oaRecord { type = type, code = item, toilType = "HOL", gridId = grid, minutes = minutes } });
                Func<string[]> splits = () => OvertimeApportionmentRepository.Instance.GetListAllOvertimeApportionmentForCode(code).Select(a => a.data.OTA_Type + ":" + a.data.OTA_Time).ToArray();

                // An EI split of 30 is stored as type E and raises one extra pay record with 30
                // minutes, the item's default money of 5 and its lock; the overtime row drops from
                // 200 to 170 in both minutes fields.
                Assert.Equal("Success", apportion("EI", 30, ""));
                Assert.Equal(new[] { "E:30" }, splits());
                var extra = EXCEPTIONALRECORDSRepository.Instance.GetForClockAndDateRange(7, Day, Day).Single().data;
                Assert.Equal(new object[] { 30m, 5m, true }, new object[] { extra.EXR_Mins, extra.EXR_Money, extra.EXR_Is_Locked });
                Assert.Equal(new int?[] { 170, 170 }, new[] { Overtime(code).OTD_Mins, Overtime(code).OTD_Valid_MIns });

                // Apportioning again replaces the extra pay item: an hour and a half becomes holiday entitlement.
                Assert.Equal("Success", apportion("TOIL", 90, "1"));
                // The earlier 30 minutes come back before the 90 are taken, so the row shows 200 −
                // 90 = 110, the extra pay record is gone, and entitlement grows by 90 / 60 = 1.5
                // to 11.5.
                Assert.Equal(new[] { "T:90" }, splits());
                Assert.Empty(EXCEPTIONALRECORDSRepository.Instance.GetForClockAndDateRange(7, Day, Day));
                Assert.Equal(11.5f, new Employees(7).data.EMP_HOL_Entitled1);
                Assert.Equal(new int?[] { 110, 110 }, new[] { Overtime(code).OTD_Mins, Overtime(code).OTD_Valid_MIns });

                // Deleting the apportionment returns entitlement to 10 and the row to 200.
                OvertimeApportionmentRepository.Instance.DeleteApportionmentForCodeAndClockNo(code, 7);
                Assert.Empty(OvertimeApportionmentRepository.Instance.GetListAllOvertimeApportionmentForCode(code));
                Assert.Equal(10f, new Employees(7).data.EMP_HOL_Entitled1);
                Assert.Equal(new int?[] { 200, 200 }, new[] { Overtime(code).OTD_Mins, Overtime(code).OTD_Valid_MIns });
            }
        }

        /// <summary>
        /// Several splits in one call are each stored and each taken off the row, and deleting the
        /// apportionment removes every one.
        /// </summary>
        [Fact]
        public void SeveralSplitsOfOneOvertimeRowAreAllKeptAndAllGivenBack()
        {
            using (new Database())
            {
                new EmployeesDTO { EMP_ClockNumber = 7 }.Save();
                int meal = new EXCEPTIONALITEMSTYPESDTO { EXI_Name = "Meal" }.Save().EXI_Code;
                int fuel = new EXCEPTIONALITEMSTYPESDTO { EXI_Name = "Fuel" }.Save().EXI_Code;
                int code = SaveOvertime(90);

                // Splits of 30 and 20 take 50 of the 90 minutes, leaving 40.
                Assert.Equal("Success", OvertimeApportionmentRepository.Instance.CreateOvertimeApportionment(code, 7, Day, new List<OvertimeApportionmentRepository.oaRecord> {
                    new OvertimeApportionmentRepository.oaRecord { type = "EI", code = meal, gridId = "", minutes = 30 },
                    new OvertimeApportionmentRepository.oaRecord { type = "EI", code = fuel, gridId = "", minutes = 20 } }));
                Assert.Equal(new[] { "E:20", "E:30" }, OvertimeApportionmentRepository.Instance.GetListAllOvertimeApportionmentForCode(code).Select(a => a.data.OTA_Type + ":" + a.data.OTA_Time).OrderBy(t => t));
                Assert.Equal(40, Overtime(code).OTD_Mins);

                OvertimeApportionmentRepository.Instance.DeleteApportionmentForCodeAndClockNo(code, 7);
                // Both splits are given back, which restores 90, and their extra pay records are
                // removed.
                Assert.Equal(90, Overtime(code).OTD_Mins);
                Assert.Empty(EXCEPTIONALRECORDSRepository.Instance.GetForClockAndDateRange(7, Day, Day));
            }
        }

        /// <summary>
        /// Day, week and shift overtime groups are checked by code and by name against other codes,
        /// listed by company and for the user, and found for an employee's day, rota and shift.
        /// </summary>
        [Fact]
        public void OvertimeGroupsAreCheckedListedByCompanyAndFoundForAnEmployeesDay()
        {
            using (var db = new Database())
            {
                // C1 and C2 share company group 1; G1 has no company link, G2 is linked to C2, W2
                // to C1 and S1 to C2, and the restricted user may see C1.
                db.Execute("INSERT INTO Companies (CMP_Code) VALUES ('C1'), ('C2');"
                    + "INSERT INTO Link_CMP2CGR (LC2CGR_CMP_Code, LC2CGR_CGR_ID) VALUES ('C1', 1), ('C2', 1);"
                    + "INSERT INTO Link_ORG2CGR (LO2C_ORG_ID, LO2C_CGR_ID) VALUES (1, 1);"
                    + "INSERT INTO [Overtime Group Day] (OGD_Code, OGD_Name) VALUES ('G1', 'Weekday'), ('G2', 'Weekend');"
                    + "INSERT INTO Link_CMP2OGD (LC2O_CMP_Code, LC2O_OGD_Code) VALUES ('C2', 'G2');"
                    + "INSERT INTO [Overtime Group Week] (OGW_Code, OGW_Name) VALUES ('W1', 'Standard week'), ('W2', 'Long week');"
                    + "INSERT INTO Link_CMP2OGW (LC2O_CMP_Code, LC2O_OGW_Code) VALUES ('C1', 'W2');"
                    + "INSERT INTO Overtime_Group_Shift (OGS_Code, OGS_Name) VALUES ('S1', 'Nights'), ('S2', 'Earlies');"
                    + "INSERT INTO Link_CMP2OGS (LC2O_CMP_Code, LC2O_OGS_Code) VALUES ('C2', 'S1');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('ann', 'CMP', 'C1');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_ROT_Code) VALUES (7, 'R1');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_OGW_Code) VALUES ('R1', 'W2');"
                    + "INSERT INTO [Daily Records] (DYR_Clock_No, DYR_Shift_Date, DYR_OGD_Code) VALUES (7, '2026-05-04 00:00:00', 'G2');"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_OGS_Code) VALUES (7, '2026-05-04 00:00:00', 'N', 'S1');");

                Assert.True(OvertimeGroupDayRepository.Instance.CheckOvertimeGroupDayCodeExists("G1"));
                // A name clashes only when a different code holds it, and Weekend belongs to G2.
                Assert.True(OvertimeGroupDayRepository.Instance.CheckOvertimeGroupDayNameExists("G1", "Weekend"));
                Assert.False(OvertimeGroupDayRepository.Instance.CheckOvertimeGroupDayNameExists("G2", "Weekend"));
                Assert.True(OvertimeGroupWeekRepository.Instance.CheckOvertimeGroupWeekNameExists("W1", "Long week"));
                Assert.False(Overtime_Group_ShiftRepository.Instance.CheckOvertimeGroupShiftCodeExists("S3"));
                Assert.True(Overtime_Group_ShiftRepository.Instance.CheckOvertimeGroupDayNameExists("S1", "Earlies"));
                Assert.Equal(new[] { "G2" }, OvertimeGroupDayRepository.Instance.GetListAllOvertimeGroupDayForCompaniesList(new List<string> { "C2" }).Select(g => g.data.OGD_Code));
                // G1 has no company link and appears only when both companies are asked for.
                Assert.Equal(new[] { "G1", "G2" }, OvertimeGroupDayRepository.Instance.GetListAllOvertimeGroupDayForCompaniesList(new List<string> { "C1", "C2" }).Select(g => g.data.OGD_Code));
                iTimeSettingsHelper.SetiTimeUserName("ann");
                try
                {
                    // The user's company C1 brings W2; S1 is linked to C2 and S2 to no company, so
                    // no shift group is listed.
                    Assert.Equal(new[] { "W2" }, OvertimeGroupWeekRepository.Instance.GetListAllOvertimeGroupWeekForUser().Select(g => g.data.OGW_Code));
                    Assert.Empty(Overtime_Group_ShiftRepository.Instance.GetListAllOvertime_Group_ShiftForUser());
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }

                // The day's group comes from the Daily Records row; the next day has no such row
                // and gives null.
                Assert.Equal("Weekend", OvertimeGroupDayRepository.Instance.GetOvertimeGroupDayForClockNoDate(7, Day).data.OGD_Name);
                Assert.Null(OvertimeGroupDayRepository.Instance.GetOvertimeGroupDayForClockNoDate(7, Day.AddDays(1)));
                // The week group comes through the employee's rota R1, which carries W2.
                Assert.Equal("Long week", OvertimeGroupWeekRepository.Instance.GetOvertimeGroupWeekForClockNo(7).data.OGW_Name);
                // The shift group is read from the shift record matching the working-day code;
                // shift D has no record and gives null.
                Assert.Equal("Nights", Overtime_Group_ShiftRepository.Instance.GetOvertime_Group_Shift_For_ClockNo_Date_Shift(7, Day, "N").data.OGS_Name);
                Assert.Null(Overtime_Group_ShiftRepository.Instance.GetOvertime_Group_Shift_For_ClockNo_Date_Shift(7, Day, "D"));
            }
        }

        /// <summary>
        /// Overtime categories are checked by code and by name against other codes, and listed in
        /// full, per company and for the user's companies.
        /// </summary>
        [Fact]
        public void OvertimeCategoriesAreCheckedAndListedForACompanyAndTheUser()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO [Overtime Categories] (OVC_Code, OVC_Name) VALUES ('A', 'Double'), ('B', 'Time and a half'), ('C', 'Bank holiday');"
                    + "INSERT INTO Link_CMP2OVC (LC2OVC_CMP_Code, LC2OVC_OVC_Code) VALUES ('C1', 'A'), ('C1', 'B'), ('C2', 'C');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('ann', 'CMP', 'C2');");

                Assert.True(OvertimeCategoriesRepository.Instance.CheckOvertimeCategoriesCodeExists("B"));
                Assert.False(OvertimeCategoriesRepository.Instance.CheckOvertimeCategoriesCodeExists("D"));
                // Bank holiday belongs to C, so it clashes when checked for A and not when checked
                // for C itself.
                Assert.True(OvertimeCategoriesRepository.Instance.CheckOvertimeCategoriesNameExists("A", "Bank holiday"));
                Assert.False(OvertimeCategoriesRepository.Instance.CheckOvertimeCategoriesNameExists("C", "Bank holiday"));
                // The full list comes back sorted by name.
                Assert.Equal(new[] { "Bank holiday", "Double", "Time and a half" }, OvertimeCategoriesRepository.Instance.GetListAllOvertimeCategories().Select(c => c.data.OVC_Name));
                // The trailing space on the company code still matches C1.
                Assert.Equal(new[] { "A", "B" }, OvertimeCategoriesRepository.Instance.GetListAllOvertimeCategoriesForCompany("C1 ").Select(c => c.data.OVC_Code).OrderBy(c => c));
                iTimeSettingsHelper.SetiTimeUserName("ann");
                try
                {
                    // The user may see only C2, which links category C.
                    Assert.Equal(new[] { "C" }, OvertimeCategoriesRepository.Instance.GetListOvertimeCategoriesForCurrentUser().Select(c => c.data.OVC_Code));
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }
            }
        }

        /// <summary>
        /// Exceptions sharing a link id are raised and lowered together, listed by shift date and
        /// deleted by shift.
        /// </summary>
        [Fact]
        public void ExceptionsAreRaisedByTheirLinkGroupListedByShiftDateAndDeletedByShift()
        {
            using (var db = new Database())
            {
                // Every exception starts with EXC_Raise N, and rows 1 and 3 share a link id.
                db.Execute("INSERT INTO Exceptions (EXC_Code, EXC_Clock_No, EXC_Raise, EXC_Shift_Date, EXC_WKD_Code) VALUES (1, 7, 'N', '2026-05-04 00:00:00', 'D'), (2, 7, 'N', '2026-05-04 00:00:00', 'N'),"
                    + " (3, 7, 'N', '2026-05-05 00:00:00', 'D'), (4, 8, 'N', '2026-05-04 00:00:00', 'D');"
                    + "INSERT INTO Link_Grouped_Exceptions (LGE_Link_Id, LGE_EXC_Code) VALUES ('0f8fad5b-d9cb-469f-a165-70867728950e', 1), ('0f8fad5b-d9cb-469f-a165-70867728950e', 3);");
                Func<string> raised = () => string.Concat(DataLayer.GetDataLayer.GetObjectList<ExceptionsDTO>().OrderBy(e => e.EXC_Code).Select(e => e.EXC_Raise == 'Y' ? e.EXC_Code.ToString() : ""));

                // Asking from row 3 returns both members of its group.
                Assert.Equal(new[] { 1, 3 }, ExceptionsRepository.Instance.GetListExceptionsLinkedByOriginId(3).Select(e => e.data.EXC_Code));
                // Row 2 has no link, and the answer is null rather than an empty list.
                Assert.Null(ExceptionsRepository.Instance.GetListExceptionsLinkedByOriginId(2));
                // Raising row 1 raises row 3 too, so the raised codes read 13.
                ExceptionsRepository.Instance.UpdateExceptionsRaiseFieldForExceptionCode(1, true);
                Assert.Equal("13", raised());
                ExceptionsRepository.Instance.UpdateExceptionsRaiseFieldForExceptionCode(4, true);
                // Row 4, with no link, is raised alone, and lowering row 3 lowers row 1 as well,
                // which leaves only 4.
                ExceptionsRepository.Instance.UpdateExceptionsRaiseFieldForExceptionCode(3, false);
                Assert.Equal("4", raised());

                Assert.Equal(new[] { 1, 2 }, ExceptionsRepository.Instance.GetListExceptionsForClockandDateRange(7, Day, Day).Select(e => e.data.EXC_Code));
                // The nine o'clock time is ignored and only shift D on Day is removed: row 1 goes,
                // while row 2 on shift N and row 3 on the next day stay.
                ExceptionsRepository.Instance.DeleteExceptionsRecord(7, Day.AddHours(9), "D");
                Assert.Equal(new[] { 2, 3 }, ExceptionsRepository.Instance.GetListExceptionsForClockandDateRange(7, Day, Day.AddDays(1)).Select(e => e.data.EXC_Code));
            }
        }

        /// <summary>
        /// Exceptional item groups and types are validated for duplicate names and a company list,
        /// linked to companies and groups, and listed by lock and apportion flags; their records
        /// are validated and their flags changed.
        /// </summary>
        [Fact]
        public void ExceptionalItemTypesAreValidatedLinkedListedAndTheirRecordsAuthorised()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Companies (CMP_Code) VALUES ('C1'), ('C2');");
                var group = new Exceptional_Item_Groups(new Exceptional_Item_GroupsDTO { EIG_Name = "Allowances" });
                group.Validate();
                group.SaveRecord();
                // A second group with the same name fails validation with ApplicationException.
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => new Exceptional_Item_Groups(new Exceptional_Item_GroupsDTO { EIG_Name = "Allowances" }).Validate()).Message);

                var meal = new EXCEPTIONALITEMSTYPES(new EXCEPTIONALITEMSTYPESDTO { EXI_Name = "Meal", EXI_Locked = 'Y', EXI_Apportion = 1 });
                meal.Validate(new List<string> { "C1" });
                // The group link is passed with only the group id, and after the save it carries
                // the new item's code, as the link check below shows.
                meal.SaveRecord(new List<string> { "C1", "C2" }, new Link_EIG2EXI(new Link_EIG2EXIDTO { LEG2EI_EIG_ID = group.data.EIG_ID }));
                // Fuel is saved with an empty group link, and no link row is kept for it.
                new EXCEPTIONALITEMSTYPES(new EXCEPTIONALITEMSTYPESDTO { EXI_Name = "Fuel", EXI_Locked = 'N' }).SaveRecord(new List<string> { "C1" }, new Link_EIG2EXI());
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => new EXCEPTIONALITEMSTYPES(new EXCEPTIONALITEMSTYPESDTO { EXI_Name = "Meal" }).Validate(new List<string> { "C1" })).Message);
                // An empty company list is refused as a missing mandatory field.
                Assert.Equal("Field is mandatory", Assert.Throws<ApplicationException>(() => new EXCEPTIONALITEMSTYPES(new EXCEPTIONALITEMSTYPESDTO { EXI_Name = "Tools" }).Validate(new List<string>())).Message);

                Assert.Equal(new[] { "Fuel", "Meal" }, EXCEPTIONALITEMSTYPESRepository.Instance.GetListAllEXCEPTIONALITEMSTYPES().Select(t => t.data.EXI_Name));
                // C2 is linked only to the locked Meal; C1 with the unlocked flag gives Fuel.
                Assert.Equal(new[] { "Meal" }, EXCEPTIONALITEMSTYPESRepository.Instance.GetListAllEXCEPTIONALITEMSTYPESForCompanyAndLocked("C2", true).Select(t => t.data.EXI_Name));
                Assert.Equal(new[] { "Fuel" }, EXCEPTIONALITEMSTYPESRepository.Instance.GetListAllEXCEPTIONALITEMSTYPESForCompanyAndLocked("C1", false).Select(t => t.data.EXI_Name));
                Assert.Equal(new[] { "Meal" }, EXCEPTIONALITEMSTYPESRepository.Instance.GetListAllEXCEPTIONALITEMSTYPESForCompanyAndApportion("C1", true).Select(t => t.data.EXI_Name));
                // With the apportion flag off, C1 lists both types, not only those without
                // apportion.
                Assert.Equal(new[] { "Fuel", "Meal" }, EXCEPTIONALITEMSTYPESRepository.Instance.GetListAllEXCEPTIONALITEMSTYPESForCompanyAndApportion("C1", false).Select(t => t.data.EXI_Name));
                Assert.Equal(new[] { meal.data.EXI_Code }, DataLayer.GetDataLayer.GetObjectList<Link_EIG2EXIDTO>().Select(l => l.LEG2EI_EXI_Code));

                var record = new EXCEPTIONALRECORDS(new EXCEPTIONALRECORDSDTO { EXR_Clock_No = 7, EXR_EXI_Code = meal.data.EXI_Code, EXR_Date = Day, EXR_Is_Authorised1 = "", EXR_Is_Authorised2 = "" });
                record.Validate();
                record.SaveRecord();
                // A record with no item type is refused with its own message.
                Assert.Equal("No Exception Item selected?", Assert.Throws<ApplicationException>(() => new EXCEPTIONALRECORDS(new EXCEPTIONALRECORDSDTO()).Validate()).Message);
                Func<string> flags = () => { var r = new EXCEPTIONALRECORDS(record.data.EXR_ID).data; return r.EXR_Is_Authorised1 + "/" + r.EXR_Is_Authorised2; };
                EXCEPTIONALRECORDSRepository.Instance.UnauthoriseExceptionalRecord(record.data.EXR_ID);
                // Unauthorising sets both flags to Y.
                Assert.Equal("Y/Y", flags());
                EXCEPTIONALRECORDSRepository.Instance.authoriseExceptionalRecord(record.data.EXR_ID, false, true);
                // Authorising the second level clears only the second flag.
                Assert.Equal("Y/", flags());
                // A range ending on Day finds the record; one starting the day after does not.
                Assert.Equal(new[] { record.data.EXR_ID }, EXCEPTIONALRECORDSRepository.Instance.GetForClockAndDateRange(7, Day.AddDays(-1), Day).Select(r => r.data.EXR_ID));
                Assert.Empty(EXCEPTIONALRECORDSRepository.Instance.GetForClockAndDateRange(7, Day.AddDays(1), Day.AddDays(2)));
            }
        }

        /// <summary>
        /// Repository views that join several tables: exceptional item types with their apportioned
        /// minutes, exceptions with employee names by company and day, and flexitime totals across
        /// periods.
        /// </summary>
        [Fact]
        public void OvertimeSplitsExceptionsAndFlexitimeAreGatheredForTheirKeys()
        {
            using (var db = new Database())
            {
                // Overtime row 5 has a 90-minute split of type E that points at exceptional record
                // 10, whose item type is Call out; rota R1 repeats a single day of shift D worth
                // 480 minutes.
                db.Execute("INSERT INTO [EXCEPTIONAL ITEMS TYPES] (EXI_Code, EXI_Name) VALUES (1, 'Bonus'), (2, 'Call out');"
                    + "INSERT INTO [EXCEPTIONAL RECORDS] (EXR_ID, EXR_Clock_No, EXR_EXI_Code) VALUES (10, 7, 2);"
                    + "INSERT INTO [Overtime Apportionment] (OTA_OTD_Code, OTA_Clock_No, OTA_Shift_Date, OTA_Type, OTA_Type_Id, OTA_Time) VALUES (5, 7, '2026-05-04 00:00:00', 'E', 10, 90);"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code) VALUES (7, 'Ann', 'Lee', 'C1', 'R1'), (8, 'Bob', 'Ray', 'C1', NULL), (9, 'Cy', 'Ash', 'C2', NULL);"
                    + "INSERT INTO [Exception Types] (EXT_Code, EXT_Name) VALUES ('L', 'Late');"
                    + "INSERT INTO Exceptions (EXC_Code, EXC_EXT_Code, EXC_Clock_No, EXC_Shift_Date) VALUES"
                    + " (1, 'L', 8, '2026-05-04 00:00:00'), (2, 'L', 7, '2026-05-04 00:00:00'), (3, 'L', 9, '2026-05-04 00:00:00'), (4, 'L', 7, '2026-05-05 00:00:00');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days, ROT_Flexi_Period) VALUES ('R1', '2026-01-01 00:00:00', 1, 'Rota');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Contracted_Hours) VALUES ('D', '1899-12-30 08:00:00');"
                    + "INSERT INTO Working_Day_Shifts (WDS_WRD_ROT_Code, WDS_WRD_No, WDS_WKD_Code, WDS_SeqNo) VALUES ('R1', 1, 'D', 1);"
                    + "INSERT INTO Flexitime (FLX_Clock_No, FLX_Period_From, FLX_Period_To, FLX_Manual, FLX_Carried) VALUES"
                    + " (7, '" + FromToday(-4) + "', '" + FromToday(-3) + "', 10, 30), (7, '" + FromToday(-2) + "', '" + FromToday(2) + "', 0, 0), (7, '" + FromToday(3) + "', '" + FromToday(9) + "', 5, 0);"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_Time) VALUES (7, '" + FromToday(-4) + "', 500), (7, '" + FromToday(-1) + "', 400);"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_Time) VALUES (7, '" + FromToday(-3) + "', 60);");

                // Every item type is listed, with 0 where the row has no split for it.
                Assert.Equal(new[] { "Bonus 0", "Call out 90" }, EXCEPTIONALITEMSTYPESOvertimeApportionmentRepository.Instance.GetListForIdAndType(5, "E")
                    .Select(i => i.data.EXI_Name + " " + i.data.OTA_Time));
                // For row 6, which has no splits, every type reads 0.
                Assert.All(EXCEPTIONALITEMSTYPESOvertimeApportionmentRepository.Instance.GetListForIdAndType(6, "E"), i => Assert.Equal(0, i.data.OTA_Time));

                // The 15:00 time still matches the midnight shift dates; clock 9 is in C2 and
                // clock 7's second exception falls on the next day, so both are left out.
                Assert.Equal(new[] { "Ann Lee Late", "Bob Ray Late" }, ExceptionsEmployeesRepository.Instance.GetListExceptionsByCompanyAndDate("C1", new DateTime(2026, 5, 4, 15, 0, 0))
                    .Select(e => e.data.EMP_Forename + " " + e.data.EMP_Surname + " " + e.data.EXT_Name));

                // Two days of 480 scheduled in the first period, three (up to today) in the current one.
                var flexi = Flexitime_CalculationsRepository.Instance.getFlexiCaculatedRecordsByClockNoDate(7, DateTime.Today.AddDays(-4), DateTime.Today);
                // The third period starts after today, so only two periods are gathered.
                Assert.Equal(2, flexi.data.FlexitimeList.Count);
                // Worked is the 500 and 400 activity minutes plus the 60 absence minutes, 960;
                // Adjust is the first period's manual 10, since the 5 sits in the later period;
                // the balance adds the carried 30 to worked and adjust and takes off the 2400
                // scheduled, giving −1400; Current is the 400 worked in today's period.
                Assert.Equal(new double[] { 2400, 960, 10, 30 + 960 + 10 - 2400, 400 }, new[] { flexi.data.Scheduled, flexi.data.Worked, flexi.data.Adjust, flexi.data.Balance, flexi.data.Current });
                // The range reaches today, so the result is marked current.
                Assert.True(flexi.data.IsCurrent);
            }
        }
    }
}
