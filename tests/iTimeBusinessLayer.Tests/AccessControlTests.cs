/*
 * Exercises the access-control business layer through its repository singletons. Each test opens a
 * Database in a using block, seeds rows by saving DTOs directly or through repository calls, then
 * asserts what the list, check, duplicate, rename, movement and fire-group methods return or leave
 * stored. Two helpers keep the seeding short: Door saves a terminal and hands back its generated
 * key, and SaveZone runs a zone through Validate before SaveRecord. Several tests read rows back
 * through DataLayer counts and object lists to show how many rows a call added or reused.
 * Assert.Equal compares sequences in order, so the expected arrays also fix the sort each list
 * method must apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Access control: zones, access levels and profiles, profile lines and person exceptions, movements, visitors, fire groups.</summary>
    public class AccessControlTests
    {
        /// <summary>
        /// Saves a terminal named "Door " plus its code, on unit 'A', and returns the key the save
        /// assigned. zone1 and zone2 fill the terminal's two zone codes. secure is the 'Y'/'N' flag
        /// the secure-door lists filter on. make defaults to "ZK", the type the fire-group checks
        /// compare against.
        /// </summary>
        private static int Door(string code, string zone1, string zone2, char secure = 'N', string make = "ZK")
        {
            return new TerminalsDTO { TER_Code = code, TER_Name = "Door " + code, TER_ZON_Code1 = zone1, TER_ZON_Code2 = zone2, TER_IsSecure = secure, TER_Make_Type = make, TER_Unit = 'A' }.Save().TER_Key;
        }

        /// <summary>
        /// Goes through Validate before SaveRecord, so a clashing code or name throws before
        /// anything is stored. key is handed to Validate; passing the zone's own code lets an edit
        /// keep its code and name, as shown further down.
        /// </summary>
        private static void SaveZone(string code, string name, string key = "")
        {
            var zone = new Zones(new ZonesDTO { ZON_Code = code, ZON_Name = name });
            zone.Validate(key);
            zone.SaveRecord();
        }

        [Fact]
        public void ZonesAreCheckedNumberedAndListedByTheirDoors()
        {
            // The Database object is disposed when the block ends, so whatever it sets up lasts
            // only for this test; every test here wraps its work the same way.
            using (new Database())
            {
                SaveZone("Z1", "Ground");
                SaveZone("Z2", "Labs");
                SaveZone("Z3", "Attic");
                // No ZON_Id is given in these DTOs, yet ids 1, 2 and 3 are expected, one per zone
                // in order of saving; later tests set ZON_Id themselves.
                Assert.Equal(new[] { 1, 2, 3 }, ZonesRepository.Instance.GetListAllZones().Select(z => z.data.ZON_Id).OrderBy(x => x));
                // A repeated code is refused with "Value already exists" even though the name
                // differs.
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => SaveZone("Z1", "Cellar")).Message);
                // A repeated name is refused the same way under a new code, so codes and names are
                // each unique.
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => SaveZone("Z4", "Labs")).Message);
                // Validating against the zone's own code does not throw, which is how an edit
                // avoids clashing with itself.
                new Zones(new ZonesDTO { ZON_Code = "Z2", ZON_Name = "Labs" }).Validate("Z2");

                // T1 is the only secure door. Each door has both zone codes equal, so Ground and
                // Labs each get a door and Attic gets none.
                Door("T1", "Z1", "Z1", 'Y');
                Door("T2", "Z2", "Z2");
                // Zones come back sorted by name, not by id or code.
                Assert.Equal(new[] { "Attic", "Ground", "Labs" }, ZonesRepository.Instance.GetListAllZones().Select(z => z.data.ZON_Name));
                // An empty argument yields the zones with a secure door; " not " yields the rest,
                // including Attic, which has no door at all.
                Assert.Equal(new[] { "Ground" }, ZonesRepository.Instance.GetListAllZonesWithSecureDoors("").Select(z => z.data.ZON_Name));
                Assert.Equal(new[] { "Attic", "Labs" }, ZonesRepository.Instance.GetListAllZonesWithSecureDoors(" not ").Select(z => z.data.ZON_Name));
                // Only zones named on some terminal are listed, in code order, so Attic drops out.
                Assert.Equal(new[] { "Z1", "Z2" }, ZonesRepository.Instance.GetListAllZonesOnTerminals().Select(z => z.data.ZON_Code));
            }
        }

        [Fact]
        public void AccessLevelDoorsAndZonesAreReplacedByTypeAndCopiedWithTheLevel()
        {
            using (new Database())
            {
                new SchedulesDTO { SCH_Code = "S1", SCH_Description = "Office hours" }.Save();
                new ZonesDTO { ZON_Id = 1, ZON_Code = "Z1", ZON_Name = "Ground" }.Save();
                // Both doors have no zones; only T1 is secure.
                Door("T1", null, null, 'Y');
                Door("T2", null, null);
                // L1 carries training template 4, which CheckAccessLevelsTrainingTemplateExists
                // looks up below.
                new AccessLevelsDTO { ACS_Code = "L1", ACS_Name = "Main", ACS_TPT_Code = 4 }.Save();
                new AccessLevelsDTO { ACS_Code = "L2", ACS_Name = "Labs" }.Save();
                // Batch for level L1 and detail type 'T'. Each tuple is a door code, an optional
                // schedule code and a flag: T1 gets schedule S1, T2 none.
                AccessLevelDetailsRepository.Instance.AccessLevelDetailsBatchAddEditDelete("L1", 'T', new List<Tuple<string, string, bool>> { Tuple.Create("T1", "S1", false), Tuple.Create("T2", (string)null, false) });
                // A type 'Z' batch for the same level touches only zone details, so the terminal
                // rows from the batch above remain. Only Z1 sets the flag, and afterwards the
                // ...WithTrainingExists check is true for L1 and false for L2.
                AccessLevelDetailsRepository.Instance.AccessLevelDetailsBatchAddEditDelete("L1", 'Z', new List<Tuple<string, string, bool>> { Tuple.Create("Z1", (string)null, true) });
                // A second 'T' batch holding only T1 replaces the terminal set, so T2 leaves L1
                // while Z1 stays.
                AccessLevelDetailsRepository.Instance.AccessLevelDetailsBatchAddEditDelete("L1", 'T', new List<Tuple<string, string, bool>> { Tuple.Create("T1", "S1", false) });
                AccessLevelDetailsRepository.Instance.AccessLevelDetailsBatchAddEditDelete("L2", 'T', new List<Tuple<string, string, bool>> { Tuple.Create("T2", (string)null, false) });

                // Each detail row carries either a terminal code or a zone code; the lambda takes
                // whichever one is set.
                Func<string, string[]> details = code => AccessLevelDetailsRepository.Instance.GetListAccessLevelDetailsByAccessLevel(code).Select(d => d.data.ALD_TER_Code ?? d.data.ALD_ZON_Code).ToArray();
                Assert.Equal(new[] { "Z1", "T1" }, details("L1"));
                Assert.True(AccessLevelDetailsRepository.Instance.CheckAccessLevelDetailsForAccessLevelWithTrainingExists("L1"));
                Assert.False(AccessLevelDetailsRepository.Instance.CheckAccessLevelDetailsForAccessLevelWithTrainingExists("L2"));
                // All doors on unit 'A' are listed, each with L1's schedule where it has one. So
                // T2 still appears, with a null schedule description, after being removed from L1.
                var doors = AccessLevelDetailsGridRepository.Instance.GetListAllDoorsWithAccessLevelDetails("L1", "A").Select(d => d.data).ToList();
                Assert.Equal(new[] { "Door T1", "Door T2" }, doors.Select(d => d.TER_Name));
                Assert.Equal(new[] { "Office hours", null }, doors.Select(d => d.SCH_Description));
                // Main's details include the secure door T1; Labs holds only T2, which is not
                // secure. This call passes "NOT" in capitals to pick the opposite set, while the
                // zone test passes " not " with spaces.
                Assert.Equal(new[] { "Main" }, AccessLevelsRepository.Instance.GetListAllAccessLevelsWithSecureDoors("").Select(l => l.data.ACS_Name));
                Assert.Equal(new[] { "Labs" }, AccessLevelsRepository.Instance.GetListAllAccessLevelsWithSecureDoors("NOT").Select(l => l.data.ACS_Name));
                // Templates are matched on ACS_TPT_Code, and only L1 set one.
                Assert.True(AccessLevelsRepository.Instance.CheckAccessLevelsTrainingTemplateExists(4));
                Assert.False(AccessLevelsRepository.Instance.CheckAccessLevelsTrainingTemplateExists(5));

                // Duplicating onto the existing code L2 is refused, and so is a new code L3 that
                // reuses the name Labs.
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => AccessLevelsRepository.Instance.DuplicateAccessLevelWithChildren("L1", "L2", "Copy")).Message);
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => AccessLevelsRepository.Instance.DuplicateAccessLevelWithChildren("L1", "L3", "Labs")).Message);
                // A valid copy returns the new code and carries L1's details across, in the same
                // order, while L1 keeps its own.
                Assert.Equal("L3", AccessLevelsRepository.Instance.DuplicateAccessLevelWithChildren("L1", "L3", "Copy"));
                Assert.Equal(new[] { "Z1", "T1" }, details("L3"));
                Assert.Equal(new[] { "Z1", "T1" }, details("L1"));
                // Access levels are listed by name.
                Assert.Equal(new[] { "Copy", "Labs", "Main" }, AccessLevelsRepository.Instance.GetListAllAccessLevels().Select(l => l.data.ACS_Name));
            }
        }

        [Fact]
        public void AccessProfilesAreCopiedRenamedForTheirHoldersAndListedWithoutSecureDoors()
        {
            using (new Database())
            {
                // L1 allows training and has the secure door T1 as its only detail; L2 has no
                // details.
                Door("T1", null, null, 'Y');
                new AccessLevelDetailsDTO { ALD_Code = 1, ALD_ACS_Code = "L1", ALD_TER_Code = "T1" }.Save();
                new AccessLevelsDTO { ACS_Code = "L1", ACS_Name = "Main", ACS_EnableTraining = 1 }.Save();
                new AccessLevelsDTO { ACS_Code = "L2", ACS_Name = "Labs" }.Save();
                new AccessProfilesDTO { ACP_Code = "P1", ACP_Name = "Secure" }.Save();
                new AccessProfilesDTO { ACP_Code = "P2", ACP_Name = "Office" }.Save();
                new AccessProfileLevelsDTO { APL_ACP_Code = "P1", APL_ACS_Code = "L1" }.Save();
                // The key of P2's only line is kept so it can be passed as the line being edited.
                int labs = new AccessProfileLevelsDTO { APL_ACP_Code = "P2", APL_ACS_Code = "L2" }.Save().APL_Id;
                // With 0 as the line key, levels already in P2 are left out, leaving Main. Passing
                // P2's own line key keeps Labs as well, so that line can be edited and keep its
                // current level.
                Assert.Equal(new[] { "Main" }, AccessLevelsRepository.Instance.GetListAllAccessLevelsExcludingAccessProfileLevels("P2", 0).Select(l => l.data.ACS_Name));
                Assert.Equal(new[] { "Labs", "Main" }, AccessLevelsRepository.Instance.GetListAllAccessLevelsExcludingAccessProfileLevels("P2", labs).Select(l => l.data.ACS_Name));

                // The copy is refused when the new name matches another profile's name.
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => AccessProfilesRepository.Instance.DuplicateAccessProfileWithChildren("P2", "P3", "Secure")).Message);
                // Copying P2 as P3 brings its single level L2 along.
                AccessProfilesRepository.Instance.DuplicateAccessProfileWithChildren("P2", "P3", "Office copy");
                Assert.Equal(new[] { "L2" }, AccessProfileLevelsRepository.Instance.GetListAccessProfileLevelsByAccessProfile("P3").Select(l => l.data.APL_ACS_Code));
                // An empty argument lists Office and its copy but not Secure (P1), whose level
                // holds a secure door. Naming P1 as the argument puts it back in the list, sorted
                // by name.
                Assert.Equal(new[] { "Office", "Office copy" }, AccessProfilesRepository.Instance.GetListAllAccessProfiles("").Select(p => p.data.ACP_Name));
                Assert.Equal(new[] { "Office", "Office copy", "Secure" }, AccessProfilesRepository.Instance.GetListAllAccessProfiles("P1").Select(p => p.data.ACP_Name));

                // Employee 7 has no profile yet. The visitor's clock number comes from its save.
                new EmployeesDTO { EMP_ClockNumber = 7 }.Save();
                int visitor = new VisitorsDTO().Save().VIS_ClockNumber;
                Assert.False(EmployeesRepository.Instance.HasAccessControl(7));
                EmployeesRepository.Instance.UpdateEmployeesAccessProfile(7, "P1");
                VisitorsRepository.Instance.UpdateVisitorsAccessProfile(visitor, "P3");
                // P1 holds L1, the only level with ACS_EnableTraining set, and employee 7 is then
                // expected to have access-control training.
                Assert.True(EmployeesRepository.Instance.HasAccessControlTraining(7));
                // Renaming a profile code carries its levels and holders along.
                foreach (var rename in new Action<string, string>[] { AccessProfileLevelsRepository.Instance.UpdateAccessProfileLevelsCode,
                    EmployeesRepository.Instance.UpdateEmployeesChangeAccessProfileCode, VisitorsRepository.Instance.UpdateVisitorsChangeAccessProfileCode })
                {
                    // Each of the three rename methods is applied to both pairs. The profile
                    // lines, the employee and the visitor all move from P1 to P4 and from P3 to
                    // P5.
                    rename("P1", "P4");
                    rename("P3", "P5");
                }
                Assert.Equal(new[] { "L1" }, AccessProfileLevelsRepository.Instance.GetListAccessProfileLevelsByAccessProfile("P4").Select(l => l.data.APL_ACS_Code));
                Assert.Equal("P4", new Employees(7).data.EMP_ACP_Code);
                Assert.Equal("P5", new Visitors(visitor).data.VIS_ACP_Code);
                // Employee 7 now holds a profile; before it had none, and HasAccessControl was
                // false.
                Assert.True(EmployeesRepository.Instance.HasAccessControl(7));
                Assert.True(VisitorsRepository.Instance.HasAccessControl(visitor));
            }
        }

        [Fact]
        public void AccessProfileLinesAndPersonExceptionsAreListedSavedAndRemoved()
        {
            using (new Database())
            {
                new AccessProfilesDTO { ACP_Code = "P1", ACP_Name = "Office" }.Save();
                new AccessLevelsDTO { ACS_Code = "L1", ACS_Name = "Main doors" }.Save();
                new AccessLevelsDTO { ACS_Code = "L2", ACS_Name = "Labs" }.Save();
                new AccessProfileLevelsDTO { APL_ACP_Code = "P1", APL_ACS_Code = "L1", APL_Active = 'Y' }.Save();
                // P2 is never saved as a profile; its line only gives L2 a holder that the P1
                // listing must ignore.
                new AccessProfileLevelsDTO { APL_ACP_Code = "P2", APL_ACS_Code = "L2", APL_Active = 'Y' }.Save();
                new TerminalsDTO { TER_Code = "T1", TER_Name = "Front door" }.Save();
                new ZonesDTO { ZON_Id = 1, ZON_Code = "Z1", ZON_Name = "Ground floor" }.Save();
                new SchedulesDTO { SCH_Code = "S1", SCH_Description = "Office hours" }.Save();
                // L1 gets a door on schedule S1 and a zone with no schedule. L2 also has a detail
                // on T1, but L2 is not in P1.
                new AccessLevelDetailsDTO { ALD_Code = 1, ALD_ACS_Code = "L1", ALD_TER_Code = "T1", ALD_SCH_Code = "S1" }.Save();
                new AccessLevelDetailsDTO { ALD_Code = 2, ALD_ACS_Code = "L1", ALD_ZON_Code = "Z1" }.Save();
                new AccessLevelDetailsDTO { ALD_Code = 3, ALD_ACS_Code = "L2", ALD_TER_Code = "T1" }.Save();

                // One line per detail of P1's levels: the terminal line first, then the zone line,
                // each carrying the level's name.
                var lines = Access_Profiles_Access_Levels_Zones_TerminalsRepository.Instance.GetListAllForAccessProfile("P1").Select(x => x.data).ToList();
                Assert.Equal(new[] { "Front door", null }, lines.Select(x => x.TER_Name));
                Assert.Equal(new[] { null, "Ground floor" }, lines.Select(x => x.ZON_Name));
                Assert.Equal("Office hours", lines[0].SCH_Description);
                Assert.All(lines, x => Assert.Equal("Main doors", x.ACS_Name));

                // Person records are keyed by type and clock number. Asking again returns the same
                // id, while the same number as a visitor returns a different one.
                int person = PersonRepository.Instance.CreateOrGetPersonRecord(PersonType.Contractor, 7);
                Assert.Equal(person, PersonRepository.Instance.CreateOrGetPersonRecord(PersonType.Contractor, 7));
                Assert.NotEqual(person, PersonRepository.Instance.CreateOrGetPersonRecord(PersonType.Visitor, 7));

                // Ad hoc access on the person's own hours: a contractor without a profile gains access control.
                var adhoc = new Person_Access_Exceptions_Schedules(new Person_Access_Exceptions_SchedulesDTO("L2", null, "T1"));
                // Times of day are given on 1 January 1900 here and in the movement check, and
                // only their hour is compared back.
                adhoc.data.PAS_Mon_Start = new DateTime(1900, 1, 1, 7, 0, 0);
                // The same ad hoc object is saved twice, first with a 7:00 start and then 9:00.
                // The second save is expected to update rather than add.
                Person_Access_ExceptionsRepository.Instance.SaveRecordAdhocFromPerson_Access_Exceptions_Schedules(adhoc, PersonType.Contractor, 7);
                adhoc.data.PAS_Mon_Start = new DateTime(1900, 1, 1, 9, 0, 0);
                Person_Access_ExceptionsRepository.Instance.SaveRecordAdhocFromPerson_Access_Exceptions_Schedules(adhoc, PersonType.Contractor, 7);
                Assert.True(ContractorsRepository.Instance.HasAccessControl(7));
                // One ad hoc exception remains. It holds level L2, door T1, the contractor's
                // person id from above and the later 9:00 start.
                var stored = Person_Access_Exceptions_SchedulesRepository.Instance.GetListAllForPersonTypeAndClockNumber(PersonType.Contractor, 7, 'A').Single().data;
                Assert.Equal(new object[] { "L2", "T1", person, 9 }, new object[] { stored.PAE_ACS_Code, stored.PAE_TER_Code, stored.PAE_PER_Id, stored.PAS_Mon_Start.Value.Hour });
                // A single own-hours schedule row after two saves, so the second save reused the
                // first.
                Assert.Equal(1, DataLayer.GetDataLayer.GetCount<Person_Access_SchedulesDTO>());

                // A profile line kept on its named schedule, then disabled for a period.
                var line = new Person_Access_Exceptions_Schedules(new Person_Access_Exceptions_SchedulesDTO("L1", null, "T1"));
                // A schedule code makes this a profile line on the named schedule rather than on
                // the person's own hours.
                line.data.PAE_SCH_Code = "S1";
                Person_Access_ExceptionsRepository.Instance.SaveRecordAccessProfileFromPerson_Access_Exceptions_Schedules(line, PersonType.Contractor, 7);
                line.data.PAE_IsDisabled = 'Y';
                line.data.PAE_ExpiryDate = new DateTime(2026, 6, 30);
                // The disabled flag and expiry are written onto the stored line found by its id.
                Person_Access_ExceptionsRepository.Instance.UpdateDisabledStartExpiry(line, line.data.PAE_Id);
                var profileLine = Person_Access_Exceptions_SchedulesRepository.Instance.GetInstance(line.data.PAE_Id);
                // The stored line has type 'P', shows S1's description, keeps the flag and expiry,
                // and has no own-hours schedule id.
                Assert.Equal(new object[] { 'P', "Office hours", 'Y', new DateTime(2026, 6, 30), null },
                    new object[] { profileLine.PAE_Type, profileLine.SCH_Description, profileLine.PAE_IsDisabled, profileLine.PAE_ExpiryDate, profileLine.PAE_PAS_Id });

                // The same line on the person's own hours instead.
                line.data.PAS_Tue_Finish = new DateTime(1900, 1, 1, 17, 0, 0);
                // Saving through the own-hours method clears the schedule code. The Tuesday 17:00
                // finish is stored on the same line, which keeps its id.
                Person_Access_ExceptionsRepository.Instance.SaveRecordProfileFromPerson_Access_Exceptions_Schedules(line, PersonType.Contractor, 7);
                profileLine = Person_Access_Exceptions_SchedulesRepository.Instance.GetInstance(line.data.PAE_Id);
                Assert.Equal(new object[] { null, 17 }, new object[] { profileLine.PAE_SCH_Code, profileLine.PAS_Tue_Finish.Value.Hour });
                // Two exceptions in all, the ad hoc one and this one, so none of the repeated
                // saves added a row.
                Assert.Equal(2, DataLayer.GetDataLayer.GetCount<Person_Access_ExceptionsDTO>());

                // Once the ad hoc exception is deleted, the contractor is expected to have no
                // access control. The disabled profile line is still listed under 'P'.
                Person_Access_ExceptionsRepository.Instance.DeleteRecord(adhoc.data.PAE_Id);
                Assert.False(ContractorsRepository.Instance.HasAccessControl(7));
                Assert.Single(Person_Access_Exceptions_SchedulesRepository.Instance.GetListAllForPersonTypeAndClockNumber(PersonType.Contractor, 7, 'P'));
            }
        }

        [Fact]
        public void DoorEventsAndManualMovesMoveEmployeesAndVisitorsAndAreLogged()
        {
            using (new Database())
            {
                new ZonesDTO { ZON_Id = 1, ZON_Code = "Z1", ZON_Name = "Outside" }.Save();
                new ZonesDTO { ZON_Id = 2, ZON_Code = "Z2", ZON_Name = "Inside" }.Save();
                // Door T1 has Outside (Z1) as its first zone and Inside (Z2) as its second.
                Door("T1", "Z1", "Z2");
                new EmployeesDTO { EMP_ClockNumber = 7, EMP_Badge_Id = "700" }.Save();
                int visitor = new VisitorsDTO { VIS_Badge_Id = "V5" }.Save().VIS_ClockNumber;
                var day = new DateTime(2026, 5, 4);

                // Arguments are door, clock number, a badge string, time and a number. With 2,
                // employee 7 is logged into Inside with reason 20 and status 'Y'. The badge passed
                // is "0", yet 700 is stored, the badge from the employee record.
                TerminalEventsRepository.Instance.ProcessAccessEvent("T1", 7, "0", day.AddHours(8), 2);
                // A denied event at 9:00 with reason 33 is logged with status 'N' against Outside,
                // the zone logged for the value 1.
                TerminalEventsRepository.Instance.ProcessAccessDeniedEvent("T1", 7, "", day.AddHours(9), 1, 33);
                // For door events, a visitor is identified by 2000000000 plus its clock number.
                // With 1, the visitor's zone becomes Z1 and its badge V5 is logged in the visitor
                // movement table.
                TerminalEventsRepository.Instance.ProcessAccessEvent("T1", 2000000000 + visitor, "", day.AddHours(8), 1);
                // Clock number 9 belongs to no employee and carries no visitor offset, so the
                // event throws.
                Assert.Throws<ApplicationException>(() => TerminalEventsRepository.Instance.ProcessAccessEvent("T1", 9, "", day, 1));

                // The employee's moves for the day come back latest first: the 9:00 denial before
                // the 8:00 grant.
                var moves = MovementTerminalsZonesGridRepository.Instance.GetListForClockNumberAndMovementDate(7, day).Select(m => m.data).ToList();
                Assert.Equal(new[] { "Outside:N:33:700", "Inside:Y:20:700" }, moves.Select(m => m.ZON_Name + ":" + m.MOV_Status + ":" + m.MOV_MVR_Code + ":" + m.MOV_Badge_Id));
                Assert.All(moves, m => Assert.Equal("Door T1", m.TER_Name));
                // A movement is found by clock number, the value '2' given to the event, the day,
                // and the time on 1 January 1900. The same time with '1' is not found.
                Assert.True(MovementRepository.Instance.CheckMovementRecordExists(7, '2', day, new DateTime(1900, 1, 1, 8, 0, 0)));
                Assert.False(MovementRepository.Instance.CheckMovementRecordExists(7, '1', day, new DateTime(1900, 1, 1, 8, 0, 0)));
                Assert.Equal("Z1", new Visitors(visitor).data.VIS_ZON_Code);
                Assert.Equal("V5", DataLayer.GetDataLayer.GetObjectList<MovementVisitorsDTO>().Single().MVV_Badge_Id);

                // Manual moves by badge id. Badge 700 moves to Z2, dated today. An empty zone for
                // V5 clears both the visitor's zone and its date.
                EmployeesRepository.Instance.ChangeZoneByBadgeId("700", "Z2");
                VisitorsRepository.Instance.ChangeZoneByBadgeId("V5", "");
                Assert.Equal("Z2", new Employees(7).data.EMP_ZON_Code);
                Assert.Equal(DateTime.Today, new Employees(7).data.EMP_ZON_Date);
                Assert.Equal(new object[] { "", null }, new object[] { new Visitors(visitor).data.VIS_ZON_Code, new Visitors(visitor).data.VIS_ZON_Date });
                // Employee movements in the order they were written: grant 'Y', denial 'N', then
                // the manual move 'M'. The visitor has its door move and its manual move.
                Assert.Equal(new char?[] { 'Y', 'N', 'M' }, DataLayer.GetDataLayer.GetObjectList<MovementDTO>().Select(m => m.MOV_Status));
                Assert.Equal(new char?[] { 'Y', 'M' }, DataLayer.GetDataLayer.GetObjectList<MovementVisitorsDTO>().Select(m => m.MVV_Status));
            }
        }

        [Fact]
        public void MovementReasonsAreAddedEditedFoundAndDeleted()
        {
            using (new Database())
            {
                // Id 0 adds a new reason; a real id edits that reason's code and description.
                MovementReasonRepository.Instance.AddUpdateMovementReason(0, "20", "Access granted");
                MovementReasonRepository.Instance.AddUpdateMovementReason(0, "33", "Training expired");
                // Searching by part of the description finds the single reason containing
                // "expired".
                int expired = MovementReasonRepository.Instance.GetMovementsContainingDescription("expired").Single().data.MVR_ID;
                MovementReasonRepository.Instance.AddUpdateMovementReason(expired, "34", "Training out of date");

                Assert.Equal(new[] { "34:Training out of date" }, new[] { MovementReasonRepository.Instance.GetCodeMatchingId(expired) + ":" + MovementReasonRepository.Instance.GetDescriptionMatchingId(expired) });
                // null as the search text matches every reason.
                Assert.Equal(2, MovementReasonRepository.Instance.GetMovementsContainingDescription(null).Count);
                MovementReasonRepository.Instance.DeleteMovementReason(expired);
                // After deletion, lookups by the old id give "-1" for the code and an empty
                // description.
                Assert.Equal(new object[] { "-1", "" }, new object[] { MovementReasonRepository.Instance.GetCodeMatchingId(expired), MovementReasonRepository.Instance.GetDescriptionMatchingId(expired) });
                // "a" now matches only "Access granted", since the other reason is gone.
                Assert.Equal(new[] { "20" }, MovementReasonRepository.Instance.GetMovementsContainingDescription("a").Select(r => r.data.MVR_Code));
            }
        }

        [Fact]
        public void VisitorsAreFoundByBadgeAndTheirBadgesCheckedAgainstOthers()
        {
            using (new Database())
            {
                // Lee has both a badge and a raw badge; Fox has a badge only.
                int lee = new VisitorsDTO { VIS_Badge_Id = "V5", VIS_RawBadgeID = "R5", VIS_Surname = "Lee" }.Save().VIS_ClockNumber;
                int fox = new VisitorsDTO { VIS_Badge_Id = "V6", VIS_Surname = "Fox" }.Save().VIS_ClockNumber;

                Assert.Equal("Lee", VisitorsRepository.Instance.GetVisitorFromBadgeId("V5").data.VIS_Surname);
                Assert.Equal("Lee", VisitorsRepository.Instance.GetVisitorFromRawBadgeId("R5").data.VIS_Surname);
                Assert.True(VisitorsRepository.Instance.CheckIsVisitor(fox));
                // fox + 1 is expected to belong to no visitor.
                Assert.False(VisitorsRepository.Instance.CheckIsVisitor(fox + 1));
                // The badge checks look for the badge on a visitor other than the given clock
                // number. V5 clashes when checked for Fox but not for its owner Lee; the raw badge
                // R5 behaves the same.
                Assert.True(VisitorsRepository.Instance.CheckVisitorsBadgeExists(fox, "V5"));
                Assert.False(VisitorsRepository.Instance.CheckVisitorsBadgeExists(lee, "V5"));
                Assert.True(VisitorsRepository.Instance.CheckVisitorsRawBadgeExists(fox, "R5"));
                Assert.False(VisitorsRepository.Instance.CheckVisitorsRawBadgeExists(lee, "R5"));
            }
        }

        [Fact]
        public void FireGroupsAreNamedTypedAndTheirActiveDoorsReopened()
        {
            using (new Database())
            {
                int a = new FireGroup_DefDTO { FGD_Name = "Block A" }.Save().FGD_ID;
                int b = new FireGroup_DefDTO { FGD_Name = "Annex" }.Save().FGD_ID;
                // T1 and T2 use the default make ZK, while T3 is an HID door.
                int zk1 = Door("T1", null, null), zk2 = Door("T2", null, null), other = Door("T3", null, null, make: "HID");
                // Each tuple is a terminal key and two "Y"/"N" flags. In group A, T2 sets the
                // first flag and T1 the second; the second flag is read back as
                // FGM_Trigger_Reports in the next test.
                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(a, new List<Tuple<int, string, string>> { Tuple.Create(zk2, "Y", "N"), Tuple.Create(zk1, "N", "Y") });
                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(b, new List<Tuple<int, string, string>> { Tuple.Create(zk1, "N", "N"), Tuple.Create(other, "N", "N") });

                // Groups are listed by name.
                Assert.Equal(new[] { "Annex", "Block A" }, FireGroup_DefRepository.Instance.All().Select(g => g.data.FGD_Name));
                // The name check skips the group being checked: "Block A" clashes for B but not
                // for A itself.
                Assert.True(FireGroup_DefRepository.Instance.CheckFireGroupNameExists(b, "Block A"));
                Assert.False(FireGroup_DefRepository.Instance.CheckFireGroupNameExists(a, "Block A"));
                // False for A, whose doors are all ZK; true for B, which also holds the HID door
                // T3.
                Assert.False(FireGroup_DefRepository.Instance.CheckFireGroupTerminalTypes(a, "ZK"));
                Assert.True(FireGroup_DefRepository.Instance.CheckFireGroupTerminalTypes(b, "ZK"));
                // Only B's ZK members are listed, so T3 drops out.
                Assert.Equal(new[] { "T1" }, FireGroup_MembersTerminalsRepository.Instance.GetListFireGroup_MembersAllTerminals(b, "ZK").Select(m => m.data.TER_Code));
                // With the flag pair true/false, the top ZK member of A is T2, the door with the
                // first flag set. With false/true it is T1, the door with the second flag.
                // true/true matches no door.
                Assert.Equal(new[] { "T2", "T1" }, new[] { true, false }.Select(doors => FireGroup_MembersTerminalsRepository.Instance.GetTopFireGroup_MembersTerminalbyType(a, "ZK", doors, !doors).Single().data.TER_Code));
                Assert.Empty(FireGroup_MembersTerminalsRepository.Instance.GetTopFireGroup_MembersTerminalbyType(a, "ZK", true, true));
                // Listing by terminal key returns every member of every group that holds the
                // terminal, ordered by group, then by door code.
                Assert.Equal(new[] { a + ":T1", a + ":T2", b + ":T1", b + ":T3" }, FireGroup_MembersTerminalsRepository.Instance.GetListFireGroup_GroupMembersTerminals(zk1).Select(m => m.data.FGM_FGD_Id + ":" + m.data.TER_Code));

                // A door of an active group reopens when its terminal reconnects, unless a close is queued.
                FireGroup_DefRepository.Instance.UpdateFireGroupActiveFlag('Y', new DateTime(2026, 5, 4, 10, 0, 0), a);
                // T1 is in both groups, but only the active group A is returned; T3 belongs only
                // to the inactive B.
                Assert.Equal(new[] { "Block A" }, FireGroup_DefRepository.Instance.ListFireGroupTerminalActive(zk1).Select(g => g.data.FGD_Name));
                Assert.Empty(FireGroup_DefRepository.Instance.ListFireGroupTerminalActive(other));
                // T2 is in active A, so an OpenRelay task is queued for it; T3 gets none.
                TerminalEventsRepository.Instance.SetNormalOpenForActiveFireGroup("T2");
                TerminalEventsRepository.Instance.SetNormalOpenForActiveFireGroup("T3");
                // A pending CloseRelay for T1 keeps SetNormalOpenForActiveFireGroup from queuing
                // an OpenRelay there, so T1's new tasks hold only the close.
                FMS_TasksRepository.Instance.SetTaskRequest(FMSServices.ZKAccess, FMSServices.FMS, "CloseRelay", zk1, "1", "test");
                TerminalEventsRepository.Instance.SetNormalOpenForActiveFireGroup("T1");
                Assert.Equal(new[] { "OpenRelay" }, FMS_TasksRepository.Instance.GetNewTerminalTasks(zk2).Select(t => t.data.FMS_Task));
                Assert.Empty(FMS_TasksRepository.Instance.GetNewTerminalTasks(other));
                Assert.Equal(new[] { "CloseRelay" }, FMS_TasksRepository.Instance.GetNewTerminalTasks(zk1).Select(t => t.data.FMS_Task));
            }
        }

        [Fact]
        public void FireGroupOfTwoDoorsIsEditedOpenedClosedAndReported()
        {
            using (new Database())
            {
                int group = new FireGroup_DefDTO { FGD_Name = "Block A" }.Save().FGD_ID;
                // Plain terminals with no make or zones; only their keys matter here.
                int front = new TerminalsDTO { TER_Code = "T1", TER_Name = "Front" }.Save().TER_Key;
                int back = new TerminalsDTO { TER_Code = "T2", TER_Name = "Back" }.Save().TER_Key;
                int side = new TerminalsDTO { TER_Code = "T3", TER_Name = "Side" }.Save().TER_Key;

                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(group, new List<Tuple<int, string, string>> {
                    Tuple.Create(front, "Y", "N"), Tuple.Create(back, "N", "N"), Tuple.Create(side, "N", "N") });
                // The second batch names only front and back. Side is removed from the group, and
                // back's second flag changes to "Y".
                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(group, new List<Tuple<int, string, string>> {
                    Tuple.Create(front, "Y", "N"), Tuple.Create(back, "N", "Y") });
                var members = FireGroup_MembersTerminalsRepository.Instance.GetListFireGroup_MembersTerminals(group).Select(x => x.data).ToList();
                Assert.Equal(new[] { "T1", "T2" }, members.Select(x => x.TER_Code));
                Assert.Equal(new char?[] { 'N', 'Y' }, members.Select(x => x.FGM_Trigger_Reports));

                // A fire alarm start on T1, the door with the first flag set, activates the group;
                // this is checked through the other door, back.
                TerminalEventsRepository.Instance.ProcessFireAlarmStartEvent("T1", new DateTime(2026, 3, 2, 10, 0, 0));
                Assert.True(FireGroup_DefRepository.Instance.CheckFireGroupTerminalActive(back));
                // Start and stop together leave an OpenRelay and a CloseRelay task for each member
                // door. Side, removed earlier, gets none.
                TerminalEventsRepository.Instance.ProcessFireAlarmStopEvent("T1", new DateTime(2026, 3, 2, 10, 5, 0));
                foreach (int door in new[] { front, back })
                {
                    Assert.True(FMS_TasksRepository.Instance.TaskExists("OpenRelay", door));
                    Assert.True(FMS_TasksRepository.Instance.TaskExists("CloseRelay", door));
                }
                Assert.False(FMS_TasksRepository.Instance.TaskExists("OpenRelay", side));

                int report = new SavedReportIdDTO { SRP_Description = "Roll call" }.Save().SRP_Id;
                int output = new FireGroup_ReportsDTO { FGR_FGD_Id = group, FGR_SRP_Id = report }.Save().FGR_ID;
                // A report row for another group id, so the lookup by group must leave it out.
                new FireGroup_ReportsDTO { FGR_FGD_Id = group + 1, FGR_SRP_Id = report }.Save();
                Assert.True(FireGroup_ReportsRepository.Instance.CheckFireGroup_ReportsIDExists(output));
                // output + 2 is expected to name no saved report row.
                Assert.False(FireGroup_ReportsRepository.Instance.CheckFireGroup_ReportsIDExists(output + 2));
                // The single saved report for the group comes back with its row id and the saved
                // report's description.
                var saved = FireGroup_ReportsSavedRepository.Instance.GetListFireGroup_ReportsSaved(group).Single().data;
                Assert.Equal(new object[] { output, "Roll call" }, new object[] { saved.FGR_ID, saved.SRP_Description });

                // Deleting by group id empties the group's member list.
                FireGroup_MembersRepository.Instance.DeleteAllForFireGroupID(group);
                Assert.Empty(FireGroup_MembersTerminalsRepository.Instance.GetListFireGroup_MembersTerminals(group));
            }
        }
    }
}
