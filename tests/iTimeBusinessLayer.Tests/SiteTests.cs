/*
 * Exercises the site and security repositories against seeded tables. It covers lookups and
 * duplicate-name checks, replacing a site's link rows, employee site statuses and slot ordering.
 * It also covers the RSA shift, check-call, end-date and rotation procedures, and patrol data.
 * Each test writes its fixture with raw SQL or DTO Save calls inside a Database block, calls the
 * repository methods, then reads back through repositories or DataLayer.GetDataLayer. Dates are
 * fixed or relative to Today and DateTime.Now, and the Sql helper formats them for the fixture
 * SQL. Where a result depends on the current user, the name is set through iTimeSettingsHelper and
 * reset to empty in a finally block so it does not carry into later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Sites and security: sites and their links, statuses, pay rates, positions, slots and slot records, check calls, patrols, the RSA procedures.</summary>
    public class SiteTests
    {
        /// <summary>
        /// Read once when the class is first used. Fixtures and expectations built on it share the
        /// same midnight.
        /// </summary>
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Wraps a DateTime in single quotes using the dialect's date format so it can be spliced
        /// into fixture SQL. It is used wherever a row must sit relative to the current date.
        /// </summary>
        private static string Sql(DateTime date)
        {
            return "'" + date.ToString(SqlDialect.DateFormat) + "'";
        }

        [Fact]
        public void SitesAreCheckedAndListedByTheUsersCompaniesTheirStructureAndTheSlotsWorked()
        {
            using (var db = new Database())
            {
                // Four sites in three companies; S3 has sub-department X and S4 has no department.
                // Clock 7's 1 Jun slot records reach a site two ways: SPS 1 leads through schedule
                // position 1 to S3, and SPS 2 leads through slot 5 and position 1 to S2. The 'N'
                // row uses another day code.
                db.Execute("INSERT INTO Sites (SIT_Code, SIT_Description) VALUES ('S1', 'Depot'), ('S2', 'Airport'), ('S3', 'Bank'), ('S4', 'Mall');"
                    + "INSERT INTO Link_Site_Structure (LSST_SIT_Code, LSST_CMP_Code, LSST_DEP_Code, LSST_SDP_Code) VALUES ('S1', 'C1', 'D1', ''), ('S2', 'C1', 'D1', ''), ('S3', 'C2', 'D2', 'X'), ('S4', 'C3', '', '');"
                    + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('ann', 'CMP', 'C1'), ('ann', 'CMP', 'C2');"
                    + "INSERT INTO Schedule_Positions (SPO_Id, SPO_SIT_Code) VALUES (1, 'S3');"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code) VALUES (1, 'S2');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id) VALUES (5, 1);"
                    + "INSERT INTO Schedule_Position_Slots (SPS_Id, SPS_SPO_Id, SPS_SLO_Id) VALUES (1, 1, 0), (2, 0, 5);"
                    + "INSERT INTO Slot_Records (SLR_SPS_Id, SLR_SHR_Clock_No, SLR_SHR_Shift_Date, SLR_SHR_WKD_Code) VALUES (1, 7, '2026-06-01 00:00:00', 'D'), (2, 7, '2026-06-01 00:00:00', 'D'), (2, 7, '2026-06-01 00:00:00', 'N');");
                var sites = SitesRepository.Instance;
                var structure = Link_Site_StructureRepository.Instance;

                // Code checks are exact lookups, so a missing code gives false.
                Assert.True(sites.CheckSitesCodeExists("S1"));
                Assert.False(sites.CheckSitesCodeExists("S9"));
                // The name check asks whether any site other than the given code already has that
                // description, ignoring case. 'airport' therefore clashes for S1, but S2's own
                // 'Airport' does not.
                Assert.True(sites.CheckSitesNameExists("S1", "airport"));
                Assert.False(sites.CheckSitesNameExists("S2", "Airport"));
                // The site list is limited by the user's CMP permissions. ann holds C1 and C2, so
                // S4 in C3 is left out and the rest come back sorted by description.
                Helper.iTimeSettingsHelper.SetiTimeUserName("ann");
                try
                {
                    Assert.Equal(new[] { "Airport", "Bank", "Depot" }, sites.GetListAllSites().Select(x => x.data.SIT_Description));
                }
                finally
                {
                    Helper.iTimeSettingsHelper.SetiTimeUserName("");
                }
                // Lists sites with the same company, department and sub-department, excluding the
                // given site; only S2 shares C1/D1/'' with S1.
                Assert.Equal(new[] { "S2" }, sites.GetListSitesForNotSiteAndCompanyDepartmentSubDepartment("S1", "C1", "D1", "").Select(x => x.data.SIT_Code));
                // Both routes from the slot records lead to a site and the 'N' record is ignored.
                // The 10:00 time on the date still matches the midnight shift date.
                Assert.Equal(new[] { "S2", "S3" }, sites.GetListAllSitesForClockNoAndWorkingDayCodeAndShiftDate(7, "D", new DateTime(2026, 6, 1, 10, 0, 0)).Select(x => x.data.SIT_Code).OrderBy(c => c));
                Assert.Equal("C2", structure.GetLink_Site_StructureForSiteCode("S3").data.LSST_CMP_Code);
                // Departments count only when non-empty: C1 has D1, but C3 has only ''. Likewise
                // C2/D2 has sub-department X, while C1's sub-departments are all ''.
                Assert.Equal(new[] { true, false, true, false }, new[] { structure.CheckDepartmentsExistsForCompany("C1"), structure.CheckDepartmentsExistsForCompany("C3"),
                    structure.CheckSubDepartmentsExistsForCompanyAndDepartment("C2", "D2"), structure.CheckSubDepartmentsExistsForCompany("C1") });
            }
        }

        [Fact]
        public void ASitesLinksAreReplacedWithTheRowsThatExist()
        {
            using (var db = new Database())
            {
                // Link targets that exist: addresses 1 and 2, contacts 1 and 2, pay rates with
                // WKND inserted first, activities PAT and GAT, and cost centres CC1 and CC2. Group
                // G1 already holds S1 and S2.
                db.Execute("INSERT INTO Addresses (ADD_Id, ADD_Line1) VALUES (1, '1 High St'), (2, '2 Low St');"
                    + "INSERT INTO Contacts (CON_Id, CON_Name) VALUES (1, 'Ann'), (2, 'Bob');"
                    + "INSERT INTO Pay_Rates (PRA_Id, PRA_Code, PRA_Description) VALUES (3, 'WKND', 'Weekend'), (1, 'DAY', 'Day rate'), (2, 'NIGHT', 'Night rate');"
                    + "INSERT INTO Activities (ACT_Code, ACT_Name) VALUES ('PAT', 'Patrol'), ('GAT', 'Gate');"
                    + "INSERT INTO [Cost Centres] (CC_Code, CC_Name) VALUES ('CC1', 'North'), ('CC2', 'South');"
                    + "INSERT INTO Site_Groups (SGR_Code, SGR_Description) VALUES ('G1', 'Retail');"
                    + "INSERT INTO Link_Site_Groups (LSGR_SGR_Code, LSGR_SIT_Code) VALUES ('G1', 'S1'), ('G1', 'S2');");

                Site_AddressesRepository.Instance.AddSite_AddressesListBySiteCode("S1", new List<int> { 1, 2 });
                // The second call replaces S1's address links instead of adding to them. Id 9 has
                // no address row, so only 2 remains.
                Site_AddressesRepository.Instance.AddSite_AddressesListBySiteCode("S1", new List<int> { 2, 9 });
                Site_ContactsRepository.Instance.AddSite_ContactsListBySiteCode("S1", new List<int> { 1 });
                // S1's pay rate links are made through the address-named method on
                // Site_Pay_RatesRepository; the listing below confirms they land as pay rates.
                Site_Pay_RatesRepository.Instance.AddSite_AddressesListBySiteCode("S1", new List<int> { 1, 2 });
                // XXX matches no activity and is dropped.
                Link_Site_ActivitiesRepository.Instance.AddLink_Site_ActivitiesListBySiteCode("S1", new List<string> { "PAT", "XXX" });
                Link_Site_Cost_CentresRepository.Instance.AddLink_Site_CostCentresListBySiteCode("S1", new List<string> { "CC2" });
                // CC2 goes to both sites, so deleting S1's links can be shown to leave S2's alone.
                Link_Site_Cost_CentresRepository.Instance.AddLink_Site_CostCentresListBySiteCode("S2", new List<string> { "CC1", "CC2" });

                Assert.Equal(new[] { 2 }, Site_AddressesRepository.Instance.GetListSite_AddressesBySiteCode("S1").Select(a => a.data.SAD_ADD_Id));
                Assert.Equal(new[] { 1 }, Site_ContactsRepository.Instance.GetListSite_ContactsBySiteCode("S1").Select(c => c.data.SCO_CON_Id));
                Assert.Equal(new[] { "DAY", "NIGHT" }, Pay_RatesRepository.Instance.GetListAllPay_RatesForSiteCode("S1").Select(r => r.data.PRA_Code));
                // Name checks exclude the row's own code and ignore case, so 'night rate' clashes
                // for DAY but not for NIGHT itself.
                Assert.Equal(new[] { true, false, true, false }, new[] { Pay_RatesRepository.Instance.CheckPay_RatesCodeExists("NIGHT"), Pay_RatesRepository.Instance.CheckPay_RatesCodeExists("EVE"),
                    Pay_RatesRepository.Instance.CheckPay_RatesNameExists("DAY", "night rate"), Pay_RatesRepository.Instance.CheckPay_RatesNameExists("NIGHT", "Night rate") });
                // All pay rates come back as DAY, NIGHT, WKND, although WKND was inserted first.
                Assert.Equal(new[] { "DAY", "NIGHT", "WKND" }, Pay_RatesRepository.Instance.GetListAllPay_Rates().Select(r => r.data.PRA_Code));
                Assert.Equal(new[] { "PAT" }, Link_Site_ActivitiesRepository.Instance.GetListLink_Site_ActivitiesBySiteCode("S1").Select(a => a.data.LSAC_ACT_Code));
                // The reverse lookup by activity returns the sites linked to it, here S1 only.
                Assert.Equal(new[] { "S1" }, Link_Site_ActivitiesRepository.Instance.GetListLink_Site_ActivitiesByActCode("PAT").Select(a => a.data.LSAC_SIT_Code));
                // Looking up by cost centre returns every site linked to it.
                Assert.Equal(new[] { "S1", "S2" }, Link_Site_Cost_CentresRepository.Instance.GetListLink_Site_CostCentresByCCCode("CC2").Select(c => c.data.LSCC_SIT_Code).OrderBy(c => c));

                // A null list clears S1's contacts rather than being ignored.
                Site_ContactsRepository.Instance.AddSite_ContactsListBySiteCode("S1", null);
                // Each delete is scoped to S1: S2 keeps CC1 and CC2 and its G1 group link.
                Site_Pay_RatesRepository.Instance.DeleteBySiteCode("S1");
                Link_Site_Cost_CentresRepository.Instance.DeleteBySiteCode("S1");
                Link_Site_GroupsRepository.Instance.DeleteBySiteCode("S1");
                Assert.Empty(Site_ContactsRepository.Instance.GetListSite_ContactsBySiteCode("S1"));
                Assert.Empty(Site_Pay_RatesRepository.Instance.GetListSite_Pay_RatesBySiteCode("S1"));
                Assert.Equal(new[] { "CC1", "CC2" }, Link_Site_Cost_CentresRepository.Instance.GetListLink_Site_CostCentresBySiteCode("S2").Select(c => c.data.LSCC_CC_Code).OrderBy(c => c));
                // GetBySiteCode gives null, not an empty object, when the site has no group link.
                Assert.Null(Link_Site_GroupsRepository.Instance.GetBySiteCode("S1"));
                Assert.Equal("G1", Link_Site_GroupsRepository.Instance.GetBySiteCode("S2").data.LSGR_SGR_Code);
            }
        }

        [Fact]
        public void EmployeesSiteStatusesAreAddedListedAndRemoved()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Sites (SIT_Code, SIT_Description) VALUES ('S1', 'Depot'), ('S2', 'Airport');"
                    + "INSERT INTO Site_Status_Type (SST_Code, SST_Description) VALUES ('TR', 'Trained'), ('BN', 'Banned'), ('VS', 'Vetted');"
                    + "INSERT INTO Site_Groups (SGR_Code, SGR_Description) VALUES ('G1', 'Retail'), ('G2', 'Banks');"
                    + "INSERT INTO Employees (EMP_ClockNumber) VALUES (7), (8);");
                var statuses = Employee_Site_StatusRepository.Instance;

                // Adds one row per site and status pair, which is four rows for clock 7.
                statuses.AddEmployeeSiteStatus(7, new List<string> { "S1", "S2" }, new List<string> { "TR", "VS" });
                // Repeating S1/TR adds no second row; the grid below still shows four.
                statuses.AddEmployeeSiteStatus(7, new List<string> { "S1" }, new List<string> { "TR" });
                // Sets status BN at S2 from two lists of clock numbers. Afterwards only clock 8
                // holds it, and clock 9 has no employee row.
                statuses.AddEmployee_Site_StatusListBySiteCode("BN", "S2", new List<int> { 7 }, new List<int> { 8, 9 });
                // After an empty status list for clock 8 at S1, the grid below expects all three
                // status types recorded for it there.
                statuses.AddEmployeeSiteStatus(8, new List<string> { "S1" }, new List<string>());

                // Descriptions of the statuses clock 7 holds at S1, in alphabetical order.
                Assert.Equal(new[] { "Trained", "Vetted" }, Site_Status_TypeRepository.Instance.GetListAllSite_Status_TypeForClockNumberAndSiteCode(7, "S1").Select(t => t.data.SST_Description));
                // A null site and an empty status both act as no filter.
                Assert.Equal(new[] { "S1 TR", "S1 VS", "S2 TR", "S2 VS" }, EmployeeSiteStatusGridRepository.Instance.GetListForEmployeeSiteStatus(7, null, "").Select(g => g.data.ESS_SIT_Code + " " + g.data.ESS_SST_Code).OrderBy(g => g));
                // Filtering on both S2 and VS leaves one row, which carries the site's
                // description.
                Assert.Equal(new[] { "Airport" }, EmployeeSiteStatusGridRepository.Instance.GetListForEmployeeSiteStatus(7, "S2", "VS").Select(g => g.data.SIT_Description));
                Assert.Equal(new[] { 8 }, statuses.GetListAllEmployee_Site_StatusForStatusAndSiteCode("BN", "S2").Select(e => e.data.ESS_Clock_No));
                Assert.Equal(new[] { "BN", "TR", "VS" }, EmployeeSiteStatusGridRepository.Instance.GetListForEmployeeSiteStatus(8, "S1", null).Select(g => g.data.ESS_SST_Code).OrderBy(c => c));

                statuses.DeleteByStatusAndSiteCodeAndEmployees("TR", "S1", new List<int> { 7, 8 });
                // Deletion by id takes the ids as strings, here those of every VS row at S2.
                statuses.DeleteSiteStatusCodeList(statuses.GetListAllEmployee_Site_StatusForStatusAndSiteCode("VS", "S2").Select(e => e.data.ESS_Id.ToString()).ToList());
                // Clock 7 is left with VS at S1 and TR at S2. This time an empty site and a null
                // status are the unfiltered pair.
                Assert.Equal(new[] { "S1 VS", "S2 TR" }, EmployeeSiteStatusGridRepository.Instance.GetListForEmployeeSiteStatus(7, "", null).Select(g => g.data.ESS_SIT_Code + " " + g.data.ESS_SST_Code).OrderBy(g => g));

                // BN's own name is no clash, G1 clashes with G2's 'Banks' despite the lower case,
                // and G3 does not exist.
                Assert.Equal(new[] { true, false, true, false }, new[] { Site_Status_TypeRepository.Instance.CheckSite_Status_TypeCodeExists("BN"), Site_Status_TypeRepository.Instance.CheckSite_Status_TypeNameExists("BN", "Banned"),
                    Site_GroupsRepository.Instance.CheckSite_GroupsNameExists("G1", "banks"), Site_GroupsRepository.Instance.CheckSite_GroupsCodeExists("G3") });
                // Both full lists come back sorted by description.
                Assert.Equal(new[] { "Banned", "Trained", "Vetted" }, Site_Status_TypeRepository.Instance.GetListAllSite_Status_Type().Select(t => t.data.SST_Description));
                Assert.Equal(new[] { "Banks", "Retail" }, Site_GroupsRepository.Instance.GetListAllSite_Groups().Select(g => g.data.SGR_Description));
            }
        }

        [Fact]
        public void SlotsAreReorderedListedWithRatesAndPatternsAndDeleted()
        {
            using (var db = new Database())
            {
                // Position 4 has three slots at orders 1 to 3, with a pay rate on R1 and a pattern
                // on R2, and slot 4 is on position 5. Slot 2 is held by an employee and slot 3 by
                // a schedule position slot.
                db.Execute("INSERT INTO Pay_Rates (PRA_Id, PRA_Code) VALUES (1, 'DAY');"
                    + "INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (1, 'Hourly');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id, SLO_ROT_Code, SLO_PRA_Id, SLO_CCP_Id, SLO_CCP_Order) VALUES (1, 4, 'R1', 1, NULL, 1), (2, 4, 'R2', NULL, 1, 2), (3, 4, 'R3', NULL, NULL, 3), (4, 5, 'R4', NULL, NULL, 1);"
                    + "INSERT INTO Employee_Positions (EPO_Id, EPO_EMP_ClockNumber, EPO_SLO_Id) VALUES (1, 7, 2);"
                    + "INSERT INTO Schedule_Position_Slots (SPS_Id, SPS_SPO_Id, SPS_SLO_Id) VALUES (1, 1, 3);");
                var slots = SlotsRepository.Instance;

                // Slot 4 appears in the new order but belongs to position 5. The grid below lists
                // only position 4's slots, in the order 3, 1, 2.
                slots.ReorderSlotsListForPosition(4, new List<int> { 3, 1, 2, 4 });

                // A missing pay rate or pattern concatenates as empty text, so R3's row reads 'R3
                // /'.
                Assert.Equal(new[] { "R3 /", "R1 DAY/", "R2 /Hourly" }, SlotsPayRatesCheckCallPatternGridRepository.Instance.GetListForSlotPosition(4).Select(g => g.data.SLO_ROT_Code + " " + g.data.PRA_Code + "/" + g.data.CCP_Description));
                // The next order number is one past the highest. Position 4 holds orders up to 3,
                // giving 4. Position 5 has order 1, giving 2. Position 6 has no slots, giving 1.
                Assert.Equal(new short[] { 4, 2, 1 }, new[] { slots.GetNextOrderNumberForPosition(4), slots.GetNextOrderNumberForPosition(5), slots.GetNextOrderNumberForPosition(6) });
                // Both checks go by slot id: slot 2 is held by an employee and slot 3 by a
                // schedule position slot, while the other slot in each pair is held by neither.
                Assert.Equal(new[] { true, false }, new[] { Employee_PositionsRepository.Instance.CheckEmployee_PositionsForPositionExists(2), Employee_PositionsRepository.Instance.CheckEmployee_PositionsForPositionExists(3) });
                Assert.Equal(new[] { true, false }, new[] { Schedule_Position_SlotsRepository.Instance.CheckSchedule_Position_SlotsForPositionExists(3), Schedule_Position_SlotsRepository.Instance.CheckSchedule_Position_SlotsForPositionExists(2) });
                // Deleting position 4's slots leaves position 5's single slot.
                slots.DeleteSlotsForPosition(4);
                Assert.Empty(slots.GetListAllSlotsForPosition(4));
                Assert.Single(slots.GetListAllSlotsForPosition(5));
            }
        }

        [Fact]
        public void AnRsaShiftDayMakesAnActiveSlotRecordWithItsPayRateExtensionsAndLaterUnscheduling()
        {
            using (var db = new Database())
            {
                DateTime day = new DateTime(2026, 6, 1);
                // Clock 7's own rota is R0, but its employee position from 1 Jan holds slot 5.
                // That slot's rota R1 is a one-day cycle of shift D, 08:00 to 16:00, with pay rate
                // DAY at 12.5. Schedule position slot 3 links to slot 5, and the status attribute
                // rows give 'Active' a description to resolve to.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_ROT_Code) VALUES (7, 'R0');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-01-05 00:00:00', 1);"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R1', 1, 'D');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish) VALUES ('D', 'Day', '1899-12-30 08:00:00', '1899-12-30 16:00:00');"
                    + "INSERT INTO Pay_Rates (PRA_Id, PRA_Code, PRA_Rate_1) VALUES (1, 'DAY', 12.5);"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code) VALUES (1, 'S1');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id, SLO_ROT_Code, SLO_PRA_Id) VALUES (5, 1, 'R1', 1);"
                    + "INSERT INTO Schedule_Position_Slots (SPS_Id, SPS_SPO_Id, SPS_SLO_Id) VALUES (3, 2, 5);"
                    + "INSERT INTO Employee_Positions (EPO_Id, EPO_EMP_ClockNumber, EPO_SLO_Id, EPO_Start_Date) VALUES (1, 7, 5, '2026-01-01 00:00:00');"
                    + "INSERT INTO Slot_Status_Attribute (SSA_Description) VALUES ('Active'), ('Cancelled');");
                // The user name is picked up when the status row is written and comes back later
                // as SRS_USR_Name 'clerk'.
                Helper.iTimeSettingsHelper.SetiTimeUserName("clerk");
                try
                {
                    // Runs the RSA shift set-up for clock 7 on 1 Jun 2026; the assertions below
                    // expect exactly one slot record from it.
                    Business.SelfService.RSA2.ModShiftSet.Instance.CheckEmployeeShiftSet(7, "C1", day, false);
                }
                finally
                {
                    Helper.iTimeSettingsHelper.SetiTimeUserName("");
                }

                // Single() fails if the call wrote no slot record or more than one.
                var record = DataLayer.GetDataLayer.GetObjectList<Slot_RecordsDTO>().Single();
                // The record takes schedule position slot 3, the employee, the day, the rota's
                // shift D and the slot's pay rate 1.
                Assert.Equal(new object[] { 3, 7, day, "D", 1 }, new object[] { record.SLR_SPS_Id, record.SLR_SHR_Clock_No, record.SLR_SHR_Shift_Date, record.SLR_SHR_WKD_Code, record.SLR_PRA_Id });
                var status = Slot_Record_StatusRepository.Instance.GetLatestStatusForSLRID(record.SLR_Id).data;
                Assert.Equal("Active clerk", status.SSA_Description + " " + status.SRS_USR_Name);
                // 09:00 falls inside the 08:00–16:00 shift, whereas day code N finds no active
                // slot.
                Assert.Equal(new[] { 12.5m }, welrobex_itime_RSA2_ActiveSlotPayRateRepository.Instance.GetRSASlotPayRate("D", 7, day.AddHours(9)).Select(r => r.data.PRA_Rate_1));
                Assert.Empty(welrobex_itime_RSA2_ActiveSlotPayRateRepository.Instance.GetRSASlotPayRate("N", 7, day));
                Assert.Equal("DAY", Pay_RatesRepository.Instance.GetPay_RateForSlot(7, day, "D").data.PRA_Code);
                // Records are counted by the slot's rota: one under R1 and none under the
                // employee's own R0.
                Assert.Equal(new[] { 1, 0 }, new[] { Slot_RecordsRepository.Instance.CountSlot_RecordsSchedulePostionSlotsForRota("R1"), Slot_RecordsRepository.Instance.CountSlot_RecordsSchedulePostionSlotsForRota("R0") });

                // A 30-minute pre-shift extension on the record. Extended shifts report it with
                // zero post-shift minutes, along with the site and the user who set the status.
                new Slot_Record_ExtensionDTO { SRE_SLR_Id = record.SLR_Id, SRE_Extension_Type = "PreShift", SRE_Extension_Mins = 30 }.Save();
                var shifts = Repository.SelfService.Rotas.EmployeeShiftsRepository.Instance;
                Assert.Equal(new[] { "D 30 0 S1 clerk" }, shifts.GetRSAExtendedShifts(7, day).Select(x => string.Join(" ", x.data.SLR_SHR_WKD_Code, x.data.PreShift_Mins, x.data.PostShift_Mins, x.data.SIT_Code, x.data.SRS_USR_Name)));
                // The slot record counts as unscheduled only once its D shift record is removed,
                // so the set-up above also left that shift record in place.
                Assert.Empty(shifts.GetRSAUnscheduledShifts(7, day));
                Shift_RecordsRepository.Instance.DeleteShiftScheduled(7, day, "D");
                Assert.Equal(new[] { record.SLR_Id }, shifts.GetRSAUnscheduledShifts(7, day).Select(x => x.data.SLR_Id));
            }
        }

        [Fact]
        public void CheckCallPatternsTypesTemporalsAndInclusionsAreCheckedAndListedAndDueCallsFound()
        {
            using (var db = new Database())
            {
                // now is taken once so every window below is built from the same instant.
                DateTime now = DateTime.Now;
                // Clock 7's call is due now with a ±10 minute window in group S1. Clock 8's is two
                // hours away, with a window opening in an hour. Clock 9's is due now in group S12.
                db.Execute("INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (1, 'Hourly'), (2, 'Daily');"
                    + "INSERT INTO Check_Call_Type (CCT_Code, CCT_Description) VALUES ('P', 'Phone'), ('A', 'App');"
                    + "INSERT INTO Check_Call_Temporal (CTE_Id, CTE_CCP_Id, CTE_Summary) VALUES (1, 1, 'Every hour'), (2, 2, 'Every day');"
                    + "INSERT INTO Check_Call_DueTimes (CCD_ClockNo, CCD_CCP_Id, CCD_DueTime, CCD_DueTimeEarly, CCD_DueTimeLate, CCD_Group_Id) VALUES"
                    + " (7, 1, " + Sql(now) + ", " + Sql(now.AddMinutes(-10)) + ", " + Sql(now.AddMinutes(10)) + ", 'S1'),"
                    + " (8, 1, " + Sql(now.AddHours(2)) + ", " + Sql(now.AddHours(1)) + ", " + Sql(now.AddHours(3)) + ", 'S1'),"
                    + " (9, 1, " + Sql(now) + ", " + Sql(now.AddMinutes(-10)) + ", " + Sql(now.AddMinutes(10)) + ", 'S12');");
                var inclusions = Check_Call_InclusionsRepository.Instance;

                // Arguments are temporal expression, absence type and code: temporal 1 gets H/3
                // and S/4, and temporal 2 gets H/5.
                inclusions.Add(1, "H", 3);
                inclusions.Add(1, "S", 4);
                inclusions.Add(2, "H", 5);
                Assert.Equal(new[] { 3 }, inclusions.GetListForTypeAndTemporalExpression("H", 1).Select(i => i.data.CCI_ABR_Code));
                // Deletion by temporal removes both of temporal 1's rows and leaves temporal 2's.
                inclusions.DeleteByTemporalExpression(1);
                Assert.Empty(inclusions.GetListForTypeAndTemporalExpression("S", 1));
                Assert.Single(inclusions.GetListForTypeAndTemporalExpression("H", 2));

                // Patterns come back sorted by description.
                Assert.Equal(new[] { "Daily", "Hourly" }, Check_Call_PatternRepository.Instance.GetListAllCheck_Call_Pattern().Select(p => p.data.CCP_Description));
                // Name checks exclude the pattern's own id and ignore case, so 'daily' clashes for
                // pattern 1 only.
                Assert.Equal(new[] { true, false }, new[] { Check_Call_PatternRepository.Instance.CheckCheck_Call_PatternNameExists(1, "daily"), Check_Call_PatternRepository.Instance.CheckCheck_Call_PatternNameExists(2, "Daily") });
                // Temporals are listed per pattern, here pattern 2 alone.
                Assert.Equal(new[] { "Every day" }, Check_Call_TemporalRepository.Instance.GetListAllCheck_Call_Temporal(2).Select(t => t.data.CTE_Summary));
                Assert.Equal(new[] { "App", "Phone" }, Check_Call_TypeRepository.Instance.GetListAllCheck_Call_Type().Select(t => t.data.CCT_Description));
                // A type name clashes only with a different code, so 'Phone' is a clash for A but
                // not for P.
                Assert.Equal(new[] { true, false, true, false }, new[] { Check_Call_TypeRepository.Instance.CheckCheck_Call_TypeCodeExists("A"), Check_Call_TypeRepository.Instance.CheckCheck_Call_TypeCodeExists("X"),
                    Check_Call_TypeRepository.Instance.CheckCheck_Call_TypeNameExists("A", "Phone"), Check_Call_TypeRepository.Instance.CheckCheck_Call_TypeNameExists("P", "Phone") });

                // A call counts as scheduled when now falls inside its early–late window. That is
                // true for clock 7 and false for clock 8, whose window opens in an hour.
                Assert.Equal(new[] { true, false }, new[] { Check_Call_DueTimeRepository.Instance.IsCheckCallScheduled(7), Check_Call_DueTimeRepository.Instance.IsCheckCallScheduled(8) });
                // The expected group members are 7 and 9. Clock 8 is absent while its window is
                // unopened. Clock 9 is present although its group is S12, so the group match here
                // is not plain equality.
                Assert.Equal(new[] { 7, 9 }, Check_Call_DueTimeRepository.Instance.GetNoOfEmpInGroup("S1").Select(d => d.data.CCD_ClockNo).OrderBy(c => c));
            }
        }

        [Fact]
        public void PatrolButtonsAreCheckedListedByTypeAndLinkedToActionsAndLocations()
        {
            using (var db = new Database())
            {
                // Buttons B1 and B2 are type 1 and B3 is type 2, with two actions and two button
                // types to list.
                db.Execute("INSERT INTO Patrol_Button (PAB_Code, PAB_Type, PAB_Desc) VALUES ('B1', 1, 'Gate'), ('B2', 1, 'Door'), ('B3', 2, 'Alarm');"
                    + "INSERT INTO Patrol_Button_Action (PBA_ID, PBA_Desc) VALUES (1, 'Check'), (2, 'Report');"
                    + "INSERT INTO Patrol_Button_Type (PBT_Desc) VALUES ('Tag'), ('Panic');");
                var buttons = Patrol_ButtonRepository.Instance;

                // Action 1 links B1 and B2, action 2 links B3, and location 5 links B3 and B1.
                // Routes 9 and 8 each get one location link.
                Patrol_Link_Action2ButtonRepository.Instance.Add(1, "B1");
                Patrol_Link_Action2ButtonRepository.Instance.Add(1, "B2");
                Patrol_Link_Action2ButtonRepository.Instance.Add(2, "B3");
                Patrol_Link_Location2ButtonRepository.Instance.Add(5, "B3");
                Patrol_Link_Location2ButtonRepository.Instance.Add(5, "B1");
                Patrol_Link_Route2LocationRepository.Instance.Add(9, 5, 1);
                Patrol_Link_Route2LocationRepository.Instance.Add(8, 5, 1);

                // Linked and typed button lists are sorted by description.
                Assert.Equal(new[] { "Door", "Gate" }, buttons.GetListPatrol_ButtonForType(1).Select(b => b.data.PAB_Desc));
                Assert.Equal(new[] { "Door", "Gate" }, buttons.GetListPatrol_ButtonLinkedToAction(1).Select(b => b.data.PAB_Desc));
                Assert.Equal(new[] { "Alarm", "Gate" }, buttons.GetListPatrol_ButtonLinkedToLocation(5).Select(b => b.data.PAB_Desc));
                // Code checks are exact. Name checks ignore case and exclude the button's own
                // code, so 'door' clashes for B1 but not for B2.
                Assert.Equal(new[] { true, false, true, false }, new[] { buttons.CheckPatrol_ButtonCodeExists("B2"), buttons.CheckPatrol_ButtonCodeExists("B9"), buttons.CheckPatrol_ButtonNameExists("B1", "door"), buttons.CheckPatrol_ButtonNameExists("B2", "Door") });
                Assert.Equal(new[] { true, false }, new[] { Patrol_Button_ActionRepository.Instance.CheckPatrol_Button_ActionNameExists(1, "Report"), Patrol_Button_ActionRepository.Instance.CheckPatrol_Button_ActionNameExists(2, "Report") });
                Assert.Equal(new[] { "Panic", "Tag" }, Patrol_Button_TypeRepository.Instance.GetListPatrol_Button_TypeAll().Select(t => t.data.PBT_Desc));

                // Each delete removes only the links of its own action, location or route.
                Patrol_Link_Action2ButtonRepository.Instance.DeleteByAction(1);
                Patrol_Link_Location2ButtonRepository.Instance.DeleteByLocation(5);
                Patrol_Link_Route2LocationRepository.Instance.DeleteByRoute(9);
                Assert.Empty(buttons.GetListPatrol_ButtonLinkedToAction(1));
                Assert.Single(buttons.GetListPatrol_ButtonLinkedToAction(2));
                Assert.Empty(buttons.GetListPatrol_ButtonLinkedToLocation(5));
                // Route 8's link is the one left after route 9's is deleted.
                Assert.Equal(new[] { 8 }, DataLayer.GetDataLayer.GetObjectList<Patrol_Link_Route2LocationDTO>().Select(l => l.PLR2L_PAR_ID));
            }
        }

        [Fact]
        public void PatrolLocationsAreCheckedListedAndFollowTheirRoute()
        {
            using (new Database())
            {
                // Ids come back from Save, so nothing here fixes them in advance.
                int gate = new Patrol_LocationDTO { PAL_Desc = "Gate" }.Save().PAL_ID;
                int yard = new Patrol_LocationDTO { PAL_Desc = "Yard" }.Save().PAL_ID;
                int dock = new Patrol_LocationDTO { PAL_Desc = "Dock" }.Save().PAL_ID;
                int north = new Patrol_RouteDTO { PAR_Desc = "North" }.Save().PAR_ID;
                int south = new Patrol_RouteDTO { PAR_Desc = "South" }.Save().PAR_ID;
                // North visits the yard at sequence 1 and the gate at 2, saved in the opposite
                // order.
                new Patrol_Link_Route2LocationDTO { PLR2L_PAR_ID = north, PLR2L_PAL_ID = gate, PLR2L_SequenceNum = 2 }.Save();
                new Patrol_Link_Route2LocationDTO { PLR2L_PAR_ID = north, PLR2L_PAL_ID = yard, PLR2L_SequenceNum = 1 }.Save();
                new Patrol_Link_Route2LocationDTO { PLR2L_PAR_ID = south, PLR2L_PAL_ID = dock, PLR2L_SequenceNum = 1 }.Save();

                // Name checks ask whether another row holds the name. Yard clashes for the gate
                // but not for itself, and South likewise clashes for the north route only.
                Assert.True(Patrol_LocationRepository.Instance.CheckPatrol_LocationNameExists(gate, "Yard"));
                Assert.False(Patrol_LocationRepository.Instance.CheckPatrol_LocationNameExists(yard, "Yard"));
                Assert.True(Patrol_RouteRepository.Instance.CheckPatrol_RouteNameExists(north, "South"));
                Assert.False(Patrol_RouteRepository.Instance.CheckPatrol_RouteNameExists(south, "South"));
                Assert.Equal(new[] { "Dock", "Gate", "Yard" }, Patrol_LocationRepository.Instance.GetListPatrol_LocationAll().Select(l => l.data.PAL_Desc));
                // Locations on a route come in sequence order, Yard then Gate, not by description.
                Assert.Equal(new[] { "Yard", "Gate" }, Patrol_LocationRepository.Instance.GetListPatrol_LocationLinkedToRoute(north).Select(l => l.data.PAL_Desc));
            }
        }

        [Fact]
        public void PositionTypesAreCheckedAndPositionsDuplicatedWithTheirSlots()
        {
            using (new Database())
            {
                new Position_TypeDTO { PTY_Code = "S", PTY_Description = "Supervisor" }.Save();
                new Position_TypeDTO { PTY_Code = "G", PTY_Description = "Guard" }.Save();
                // A position at site S1 with type G, a start of 5 Jan 2026 and pattern 3, followed
                // by two slots with rotas R1 and R2.
                var position = new PositionsDTO("S1") { POS_PTY_Code = "G", POS_Active_Date_Start = new DateTime(2026, 1, 5), POS_CCP_Id = 3 }.Save();
                new SlotsDTO { SLO_POS_Id = position.POS_Id, SLO_ROT_Code = "R1", SLO_CCP_Order = 1 }.Save();
                new SlotsDTO { SLO_POS_Id = position.POS_Id, SLO_ROT_Code = "R2", SLO_CCP_Order = 2 }.Save();

                Assert.True(Position_TypeRepository.Instance.CheckPosition_TypeCodeExists("G"));
                Assert.False(Position_TypeRepository.Instance.CheckPosition_TypeCodeExists("X"));
                Assert.True(Position_TypeRepository.Instance.CheckPosition_TypeNameExists("S", "Guard"));
                Assert.False(Position_TypeRepository.Instance.CheckPosition_TypeNameExists("G", "Guard"));
                Assert.Equal(new[] { "Guard", "Supervisor" }, Position_TypeRepository.Instance.GetListAllPosition_Type().Select(t => t.data.PTY_Description));

                // Copies the position together with its slots and returns the new position's id.
                int copy = PositionsRepository.Instance.DuplicatePositionsWithChildren(position.POS_Id);

                Assert.NotEqual(position.POS_Id, copy);
                var copied = DataLayer.GetDataLayer.GetObject<PositionsDTO>(copy);
                // The copy keeps the site, type, start date and pattern.
                Assert.Equal(new object[] { "S1", "G", new DateTime(2026, 1, 5), 3 }, new object[] { copied.POS_SIT_Code, copied.POS_PTY_Code, copied.POS_Active_Date_Start, copied.POS_CCP_Id });
                // Slots are copied, not moved: both positions now hold two.
                Assert.Equal(new[] { "R1", "R2" }, SlotsRepository.Instance.GetListAllSlotsForPosition(copy).Select(s => s.data.SLO_ROT_Code));
                Assert.Equal(2, SlotsRepository.Instance.GetListAllSlotsForPosition(position.POS_Id).Count);
            }
        }

        [Fact]
        public void SiteGridListsPositionsByPeriodWithTypePatternAndSlotCount()
        {
            using (var db = new Database())
            {
                // Relative to Today: position 1 started 30 days ago with no end and pattern 4, and
                // position 2 ran from 30 to 10 days ago. Position 3 starts in 5 days and position
                // 4 is on S2. There are two slots on position 1, one on 2 and one on 4.
                db.Execute("INSERT INTO Position_Type (PTY_Code, PTY_Description) VALUES ('G', 'Guard'), ('P', 'Patrol'), ('R', 'Reception'), ('X', 'Cover');"
                    + "INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (4, 'Hourly');"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code, POS_PTY_Code, POS_Active_Date_Start, POS_Active_Date_Finish, POS_CCP_Id) VALUES"
                    + " (1, 'S1', 'G', " + Sql(Today.AddDays(-30)) + ", NULL, 4),"
                    + " (2, 'S1', 'P', " + Sql(Today.AddDays(-30)) + ", " + Sql(Today.AddDays(-10)) + ", NULL),"
                    + " (3, 'S1', 'R', " + Sql(Today.AddDays(5)) + ", NULL, NULL),"
                    + " (4, 'S2', 'X', " + Sql(Today.AddDays(-30)) + ", NULL, NULL);"
                    + "INSERT INTO Slots (SLO_POS_Id) VALUES (1), (1), (2), (4);");
                var grid = PositionsTypePatternSlotsGridRepository.Instance;

                var all = grid.GetListAllForSiteCode("S1");
                // Lists every S1 position with its type, its pattern description (empty when none)
                // and its slot count; position 3 has no slots and shows 0.
                Assert.Equal(new[] { "Guard/Hourly/2", "Patrol//1", "Reception//0" }, all.Select(r => r.data.PTY_Description + "/" + r.data.CCP_Description + "/" + r.data.SlotCount));
                // Current, expired and planned are split against Today: 1 is open, 2 ended before
                // today, and 3 starts later.
                Assert.Equal(new[] { 1 }, grid.GetListCurrentForSiteCode("S1").Select(r => r.data.POS_Id));
                Assert.Equal(new[] { 2 }, grid.GetListExpiredForSiteCode("S1").Select(r => r.data.POS_Id));
                Assert.Equal(new[] { 3 }, grid.GetListPlannedForSiteCode("S1").Select(r => r.data.POS_Id));
                // At 15:00 on position 2's finish day it still counts, so the finish date covers
                // that whole day.
                Assert.Equal(new[] { 1, 2 }, grid.GetListByDateForSiteCode("S1", Today.AddDays(-10).AddHours(15)).Select(r => r.data.POS_Id));
                // On position 3's start day it is included alongside the open-ended position 1.
                Assert.Equal(new[] { 1, 3 }, grid.GetListByDateForSiteCode("S1", Today.AddDays(5)).Select(r => r.data.POS_Id));
            }
        }

        [Fact]
        public void CheckCallDueTimesAreProjectedFromThePatternAndMoveWithTheSlotRecords()
        {
            using (var db = new Database())
            {
                // Two days ahead, inside both temporals' active range, which begins yesterday.
                DateTime shiftDay = Today.AddDays(2);
                // Pattern 1 allows 30 minutes early and 10 late, and pattern 2 five each way. Both
                // temporals share the same frequency values and the 08:00–20:00 active time. Shift
                // D runs 09:00–17:00. Clock 7's slot record uses pattern 1 and clock 8's uses
                // pattern 2, both at site S1 through slot 1.
                db.Execute("INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description, CCP_Enabled, CCP_ToleranceEarly, CCP_ToleranceLate) VALUES (1, 'Four-hourly', 1, 30, 10), (2, 'Other', 1, 5, 5);"
                    + "INSERT INTO Check_Call_Temporal (CTE_CCP_Id, CTE_Freq_Type, CTE_Freq_Interval, CTE_Freq_Subday_Type, CTE_Freq_Subday_Interval, CTE_Active_Start_Date, CTE_Active_End_Date, CTE_Active_Start_Time, CTE_Active_End_Time) VALUES"
                    + " (1, 4, 1, 8, 4, " + Sql(Today.AddDays(-1)) + ", '9999-01-01 00:00:00', '1900-01-01 08:00:00', '1900-01-01 20:00:00'),"
                    + " (2, 4, 1, 8, 4, " + Sql(Today.AddDays(-1)) + ", '9999-01-01 00:00:00', '1900-01-01 08:00:00', '1900-01-01 20:00:00');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Start, WKD_Finish) VALUES ('D', '1900-01-01 09:00:00', '1900-01-01 17:00:00');"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code) VALUES (1, 'S1');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id) VALUES (1, 1);"
                    + "INSERT INTO Schedule_Position_Slots (SPS_Id, SPS_SLO_Id) VALUES (1, 1);"
                    + "INSERT INTO Slot_Records (SLR_SPS_Id, SLR_SHR_Clock_No, SLR_SHR_Shift_Date, SLR_SHR_WKD_Code, SLR_CCP_Id) VALUES"
                    + " (1, 7, " + Sql(shiftDay) + ", 'D', 1), (1, 8, " + Sql(shiftDay) + ", 'D', 2);");
                var projection = isys_rsa_CheckCallSchedules_ProjectionBuildRepository.Instance;

                // Projecting pattern 1 twice leaves the rows of a single projection, not a doubled
                // set.
                projection.CheckCall_DueTimes(1, 0);
                projection.CheckCall_DueTimes(1, 0);

                var due = DataLayer.GetDataLayer.GetObjectList<Check_Call_DuetimeDTO>(customSQLString: "ORDER BY CCD_DueTime");
                // The expected due times, 12:00 and 16:00, both lie inside clock 7's 09:00–17:00
                // shift. Clock 8 is on pattern 2 and gets none.
                Assert.Equal(new[] { shiftDay.AddHours(12), shiftDay.AddHours(16) }, due.Select(d => d.CCD_DueTime));
                // The group id is the site code S1, reached through slot and position.
                Assert.All(due, d => Assert.Equal(new object[] { 7, 1, "S1" }, new object[] { d.CCD_ClockNo, d.CCD_CCP_Id, d.CCD_Group_Id }));
                // Windows come from the pattern tolerances: 12:00 less 30 minutes gives 11:30, and
                // plus 10 minutes gives 12:10.
                Assert.Equal(new[] { shiftDay.AddHours(11.5), shiftDay.AddHours(12).AddMinutes(10) }, new[] { due[0].CCD_DueTimeEarly, due[0].CCD_DueTimeLate });

                db.Execute("INSERT INTO CalendarHolidayGlobal (CALH_Description, CALH_AbrDate) VALUES ('Bank holiday', " + Sql(shiftDay) + ");");
                // With a global holiday on the shift day, a second argument of 1 leaves no due
                // times.
                projection.CheckCall_DueTimes(1, 1);
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<Check_Call_DuetimeDTO>());

                // Moves S1's slot records on shiftDay from pattern 1 to pattern 2, so pattern 1
                // then projects nothing.
                isys_itime_RSA2_Update_SLR_CheckCallPatternsRepository.Instance.UpdateSlotRecordsCheckCallPatterns("S1", 0, 1, shiftDay, shiftDay, 1, 2);
                projection.CheckCall_DueTimes(1, 0);
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<Check_Call_DuetimeDTO>());
                // The same call for site S2 leaves the S1 records on pattern 2.
                isys_itime_RSA2_Update_SLR_CheckCallPatternsRepository.Instance.UpdateSlotRecordsCheckCallPatterns("S2", 0, 0, shiftDay, shiftDay, 2, 1);
                projection.CheckCall_DueTimes(2, 0);
                // Pattern 2 now projects two calls each for clocks 7 and 8. The holiday row is
                // still present, but the second argument here is 0.
                Assert.Equal(new[] { 7, 7, 8, 8 }, DataLayer.GetDataLayer.GetObjectList<Check_Call_DuetimeDTO>(customSQLString: "ORDER BY CCD_ClockNo").Select(d => d.CCD_ClockNo));
            }
        }

        [Fact]
        public void CheckCallAnomaliesShowCompletedMissedAndRaisedCalls()
        {
            using (var db = new Database())
            {
                // yesterday is the previous midnight and now is the current instant.
                DateTime yesterday = Today.AddDays(-1), now = DateTime.Now;
                // Clock 7 has calls due yesterday at 10:00 (window 09:30–10:15) and 14:00
                // (13:30–14:15), plus one due now; clock 8 has one due now. Clock 7's only
                // clocking is yesterday at 10:05, inside the first window; the 14:00 clocking
                // belongs to clock 8.
                db.Execute("INSERT INTO [Exception Types] (EXT_Code, EXT_Name) VALUES ('1053', 'Check call panic');"
                    + "INSERT INTO Check_Call_DueTimes (CCD_ClockNo, CCD_CCP_Id, CCD_DueTime, CCD_DueTimeEarly, CCD_DueTimeLate, CCD_EXC_Code, CCD_Group_Id) VALUES"
                    + " (7, 1, " + Sql(yesterday.AddHours(10)) + ", " + Sql(yesterday.AddHours(9.5)) + ", " + Sql(yesterday.AddHours(10.25)) + ", 0, 'S1'),"
                    + " (7, 1, " + Sql(yesterday.AddHours(14)) + ", " + Sql(yesterday.AddHours(13.5)) + ", " + Sql(yesterday.AddHours(14.25)) + ", 0, 'S1'),"
                    + " (7, 1, " + Sql(now) + ", " + Sql(now.AddMinutes(-30)) + ", " + Sql(now.AddMinutes(30)) + ", 0, 'S1'),"
                    + " (8, 1, " + Sql(now) + ", " + Sql(now.AddMinutes(-30)) + ", " + Sql(now.AddMinutes(30)) + ", 0, 'S1');"
                    + "INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (1, 'Hourly');"
                    + "INSERT INTO [Clocking Records] (CLK_Clock_No, CLK_Date, CLK_Time) VALUES (7, " + Sql(yesterday) + ", '1900-01-01 10:05:00'), (8, " + Sql(yesterday) + ", '1900-01-01 14:00:00');");
                var anomalies = isys_itime_RSA2_Employee_CheckCall_AnomaliesRepository.Instance;

                // Raises exception type 1053 for clock 7 on day code D and reports success.
                Assert.True(anomalies.RaiseAnomaly(7, "1053", "D"));

                var events = anomalies.GetRSACheckCallAnomalies(7, yesterday, Today).Select(e => e.data).ToList();
                // Each event is flagged completed, missed or raised as Y/N. The 10:05 clocking
                // completes the 10:00 call, the 14:00 call has no clocking from clock 7, and the
                // raised exception comes third.
                Assert.Equal(new[] { "YNN", "NYN", "NNY" }, events.Select(e => e.Event_Is_Completed + e.Event_Was_Missed + e.Event_Is_Raised));
                // Calls take the pattern's description, while the raised event takes the exception
                // type's name.
                Assert.Equal(new[] { "Hourly", "Hourly", "Check call panic" }, events.Select(e => e.Event_Description));
                // The event's exception code loads the stored exception so its clock, day code and
                // raise flag can be compared.
                var raised = new Business.Exceptions(events[2].Event_EXC_Code).data;
                Assert.Equal(new object[] { 1053, 7, "D", 'Y' }, new object[] { events[2].Event_Type_Code, raised.EXC_Clock_No, raised.EXC_WKD_Code, raised.EXC_Raise });
                Assert.Equal(new[] { "S1", "S1", "S1" }, events.Select(e => e.Site_Code));
                // Clock 7's range ending the day before yesterday and clock 8's range of today
                // together return exactly one event.
                Assert.Single(anomalies.GetRSACheckCallAnomalies(7, yesterday.AddDays(-5), yesterday.AddDays(-1)).Concat(anomalies.GetRSACheckCallAnomalies(8, Today, Today)));
            }
        }

        [Fact]
        public void EndDatesMoveDownFromSitesAndPositionsAndPositionsCloseAtLeaveDates()
        {
            using (var db = new Database())
            {
                // Site '10' uses pattern 1. Position 1 holds slot 1 (open, its own pattern 2, pay
                // rate 11.5) and slot 2 (ending 2030), and position 2 holds slot 3, ending 1 Feb
                // 2026. Clock 7 holds slot 1 from 1 Jan 2026 and slot 3 from 1 Jan 2025.
                db.Execute("INSERT INTO Sites (SIT_Code, SIT_Description) VALUES ('10', 'Depot');"
                    + "INSERT INTO Position_Type (PTY_Code, PTY_Description) VALUES ('G', 'Guard');"
                    + "INSERT INTO Pay_Rates (PRA_Id, PRA_Rate_1) VALUES (1, 11.5);"
                    + "INSERT INTO Check_Call_Pattern (CCP_Id, CCP_Description) VALUES (1, 'Site pattern'), (2, 'Slot pattern');"
                    + "UPDATE Sites SET SIT_CCP_Id = 1;"
                    + "INSERT INTO Positions (POS_Id, POS_SIT_Code, POS_PTY_Code) VALUES (1, '10', 'G'), (2, '10', 'G');"
                    + "INSERT INTO Slots (SLO_Id, SLO_POS_Id, SLO_ROT_Code, SLO_PRA_Id, SLO_CCP_Id, SLO_Active_Date_Finish, SLO_CCP_Order) VALUES"
                    + " (1, 1, 'R1', 1, 2, NULL, 1), (2, 1, 'R2', NULL, NULL, '2030-01-01 00:00:00', 2), (3, 2, 'R3', NULL, NULL, '2026-02-01 00:00:00', 1);"
                    + "INSERT INTO Employee_Positions (EPO_Id, EPO_EMP_ClockNumber, EPO_SLO_Id, EPO_Start_Date) VALUES (1, 7, 1, '2026-01-01 00:00:00'), (2, 7, 3, '2025-01-01 00:00:00');");
                var endDates = isys_itime_RSA2_PositionSlotSiteEndDateChangeRepository.Instance;
                // Joins every slot's finish date as MM-dd, or '-' when open, in slot order, so
                // each step's effect reads off one string.
                Func<string> slotEnds = () => string.Join(",", SlotsRepository.Instance.GetListAllSlotsForPosition(1).Concat(SlotsRepository.Instance.GetListAllSlotsForPosition(2))
                    .Select(s => s.data.SLO_Active_Date_Finish?.ToString("MM-dd") ?? "-"));

                // Level 2 with id 1 ends slot 1 alone on 30 Jun. The other slots keep 2030-01-01
                // and 2026-02-01.
                endDates.RSAEndDateChange(new DateTime(2026, 6, 30), 1, 2);
                Assert.Equal("06-30,01-01,02-01", slotEnds());
                // Level 1 with id 1 ends position 1 on 31 Mar and brings both its slots down to
                // that date: slot 1 from 30 Jun and slot 2 from 2030.
                endDates.RSAEndDateChange(new DateTime(2026, 3, 31), 1, 1);
                Assert.Equal("03-31,03-31,02-01", slotEnds());
                // Level 3 with site code 10 ends the site on 1 Mar, and both positions and
                // position 1's slots follow. Slot 3 already ends on 1 Feb and keeps that earlier
                // date.
                endDates.RSAEndDateChange(new DateTime(2026, 3, 1), 10, 3);
                Assert.Equal("03-01,03-01,02-01", slotEnds());
                Assert.Equal(new DateTime(2026, 3, 1), DataLayer.GetDataLayer.GetObject<SitesDTO>("10").SIT_Active_Date_Finish);
                Assert.Equal(new DateTime?[] { new DateTime(2026, 3, 1), new DateTime(2026, 3, 1) }, DataLayer.GetDataLayer.GetObjectList<PositionsDTO>().Select(p => p.POS_Active_Date_Finish));

                var scheduled = isys_itime_Employee_SiteScheduled_ListRepository.Instance;
                // Clock 7's scheduled slots in February 2026. Slot 3 has no pattern or pay rate,
                // so it shows the site's pattern and a rate of 0. Slot 1 shows its own pattern and
                // 11.5.
                var list = scheduled.GetEmployeeSiteScheduled(7, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), 0).Select(s => s.data).ToList();
                Assert.Equal(new[] { "10 Depot Guard R3 Site pattern 0 2", "10 Depot Guard R1 Slot pattern 11.5 1" },
                    list.Select(s => string.Join(" ", s.SIT_Code, s.SIT_Description, s.PTY_Description, s.SLO_ROT_Code, s.CCP_Description, s.Rate, s.EPO_Id)));

                var close = isys_itime_RSA2_ClosePositionRepository.Instance;
                // Refused for a date before employee position 1's start on 1 Jan 2026.
                Assert.False(close.GetClosedPositionPersist(new DateTime(2025, 12, 31), 1, 1));
                // With a last argument of 0 the call reports true, yet both positions stay
                // scheduled in February.
                Assert.True(close.GetClosedPositionPersist(new DateTime(2026, 1, 31), 1, 0));
                Assert.Equal(2, scheduled.GetEmployeeSiteScheduled(7, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), 0).Count);
                // With 1 the close is kept. Id 9 matches no employee position and returns false.
                Assert.True(close.GetClosedPositionPersist(new DateTime(2026, 1, 31), 1, 1));
                Assert.False(close.GetClosedPositionPersist(new DateTime(2026, 1, 31), 9, 1));

                // After the close on 31 Jan, only employee position 2 remains scheduled in
                // February.
                Assert.Equal(new[] { 2 }, scheduled.GetEmployeeSiteScheduled(7, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), 0).Select(s => s.data.EPO_Id));
                // With a last argument of 1, a 2027 range still lists both positions. The closed
                // one shows 31 Jan as its finish and the open one null.
                Assert.Equal(new DateTime?[] { new DateTime(2026, 1, 31), null }, scheduled.GetEmployeeSiteScheduled(7, new DateTime(2027, 1, 1), new DateTime(2027, 1, 1), 1).OrderBy(s => s.data.EPO_Id).Select(s => s.data.FinishDate));
            }
        }

        [Fact]
        public void RotationsLayOutEachRotationOfTheRotaDayByDay()
        {
            using (var db = new Database())
            {
                // R and R-002 are rotations 1 and 2 of parent R, with aliases A and B and
                // three-day cycles starting 1 and 2 Jan. Q is a separate parent and must not
                // appear. E is contracted, L is not, and OFF has NULL.
                db.Execute("INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days, ROT_RotationLevel, ROT_RotationLevelAlias, ROT_RotationParentRota) VALUES"
                    + " ('R', '2026-01-01 00:00:00', 3, 1, 'A', 'R'), ('R-002', '2026-01-02 00:00:00', 3, 2, 'B', 'R'), ('Q', '2026-01-01 00:00:00', 3, 1, 'A', 'Q');"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R', 1, 'E'), ('R', 2, 'L'), ('R', 3, 'OFF'), ('R-002', 1, 'E'), ('R-002', 2, 'L'), ('R-002', 3, 'OFF');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Contracted) VALUES ('E', 'Y'), ('L', 'N'), ('OFF', NULL);");

                // Lays out every rotation of R for three days from 10 Jan 2026, one full cycle.
                var rows = isys_itime_ShiftRotations_getRepository.Instance.GetRotations("R", new DateTime(2026, 1, 10)).Select(r => r.data).ToList();

                // R started on 1 Jan, so 10 Jan is 9 days on; 9 mod 3 = 0, which makes it day 1
                // (E). R-002 started on 2 Jan, so 10 Jan is 8 days on; 8 mod 3 = 2, which makes it
                // day 3 (OFF). OFF's NULL contracted flag comes back as N.
                Assert.Equal(new[] { "R A 10 1 E Y", "R A 11 2 L N", "R A 12 3 OFF N", "R-002 B 10 3 OFF N", "R-002 B 11 1 E Y", "R-002 B 12 2 L N" },
                    rows.Select(r => string.Join(" ", r.ROT_Code, r.ROT_RotationLevelAlias, r.ShiftDate.Value.Day, r.WRD_No, r.WRD_Shift, r.Is_Contracted)));
            }
        }
    }
}
