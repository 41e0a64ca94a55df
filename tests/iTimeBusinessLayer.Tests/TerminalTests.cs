/*
 * Runs the terminal-side repositories against a database that each test seeds with SQL strings:
 * clash checks and lookups, terminal groups and links, the ZK command queue, employee and
 * credential uploads, timed relays, the terminal cache, access events, remote clockings, option
 * updates and download schedules. Each test opens a Database in a using block, runs the shared
 * Terminals and Staff inserts plus its own SQL through db.Execute, then calls the singleton
 * repositories through their Instance properties and reads rows back. Work sent to ZK terminals is
 * seen only through the command queue for a serial number, which the Queued helper reads, so queue
 * order and exact command text carry most asserts. Employee 9 has a left date and T2 is not a ZK
 * make, and many expected results depend on both being left out.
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
    /// <summary>Terminals, terminal groups, timed relays, ZK commands and credentials, swipes and clockings.</summary>
    public class TerminalTests
    {
        // T1 (key 1): an active ZK face terminal SN1 in group G1 taking fingers and faces; T2 (key 2) an inactive access unit; T3 (key 3) a virtual clock.
        private const string Terminals = "INSERT INTO Terminals (TER_Key, TER_Code, TER_Name, TER_Unit, TER_Type, TER_Make_Type, TER_Number, TER_Serial, TER_Active, TER_Connect, TER_Address, TER_Mac_Address,"
            + " TER_Reader1_Method, TER_Reader1_ID, TER_Asset_Control, TER_IsSecure, TER_ZON_Code1, TER_ZON_Code2, TER_AutoSwipe1, TER_ZK_AllowFinger, TER_ZK_AllowFace, TER_Reader1, TER_Mode) VALUES"
            + " (1, 'T1', 'Front door', 'A', 'Clock', 'ZK', 'UFACE402', 'SN1', 'Y', 'TCP', '10.0.0.1', 'AA:01', 3, 2, 'N', 'Y', 'OUT', 'IN', 1, '1', '1', 1, 1),"
            + " (2, 'T2', 'Back door', 'A', 'Access', 'HID', 'V100', 'SN2', 'N', 'TCP', '10.0.0.2', 'AA:02', 1, 4, 'Y', 'N', 'IN', 'OUT', 0, '0', '0', 1, 1),"
            + " (3, 'T3', 'Canteen', 'C', 'Clock', 'Virtual', 'Paymate', 'SN3', 'Y', 'Modem', '10.0.0.3', 'AA:03', 1, 8, 'N', 'N', NULL, NULL, 0, '0', '0', 1, 1);"
            + "INSERT INTO [Terminal Groups] (TEG_Code, TEG_Name) VALUES ('G1', 'Site A');"
            + "INSERT INTO Link_TEG2TER (LT2T_TEG_Code, LT2T_TER_Code) VALUES ('G1', 'T1'), ('G1', 'T2');";

        // Employees 7 (Ann, badge 1234567) and 8 (Bob, supervisor) in group G1, 9 in G1 but gone; each with credentials.
        private const string Staff = "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_Badge_Id, EMP_TEG_Code, EMP_Supervisor_Level, EMP_Left_Date) VALUES"
            + " (7, 'Ann', 'Lee', '1234567', 'G1', 0, NULL), (8, 'Bob', 'Ray', NULL, 'G1', 4, NULL), (9, 'Cy', 'Old', '9', 'G1', 0, '2001-01-01 00:00:00');"
            + "INSERT INTO ZKCredentials (ZKCred_PersonID, ZKCred_Type, ZKCred_Value, ZKCred_Bio) VALUES (7, 'ZKFinger', '0', 'FINGER7'), (7, 'ZKFace', '50', 'FACE7'), (8, 'ZKFinger', '1', 'FINGER8'), (9, 'ZKFinger', '0', 'FINGER9');";

        /// <summary>
        /// Reads every queued command for a serial number and unwraps each to its DTO. ToList takes
        /// a snapshot, so a fresh call is needed to see commands added or processed later. Asserts
        /// index into the result, so its order is the queue order the repository returns.
        /// </summary>
        private static List<ZKCommandsDTO> Queued(string serial) => ZKCommandsRepository.Instance.GetAllForSerialNumber(serial).Select(c => c.data).ToList();

        [Fact]
        public void TerminalsAreCheckedForClashingSettings()
        {
            using (var db = new Database())
            {
                db.Execute(Terminals);
                var terminals = TerminalsRepository.Instance;

                // The Check methods take the key of the terminal being edited and report whether
                // another terminal holds the value: key 1 asking about T2's code is a clash, while
                // key 2 asking about its own code is not.
                Assert.True(terminals.CheckTerminalsCodeExists(1, "T2"));
                Assert.False(terminals.CheckTerminalsCodeExists(2, "T2"));
                Assert.True(terminals.CheckTerminalsNameExists(1, "Canteen"));
                Assert.False(terminals.CheckTerminalsNameExists(3, "Canteen"));
                Assert.True(terminals.CheckTerminalsAddressExists(1, "10.0.0.2"));
                // With a make type passed as third argument, the address that clashed for key 1 no
                // longer reports a clash; the value passed is T2's own make type.
                Assert.False(terminals.CheckTerminalsAddressExists(1, "10.0.0.2", "HID"));
                Assert.True(terminals.CheckTerminalsSerialNoExists(1, "SN3"));
                // The key passed is excluded: key 1 owns AA:01, so no clash, while key 2 does
                // clash.
                Assert.False(terminals.CheckTerminalsMACAddressExists(1, "AA:01"));
                Assert.True(terminals.CheckTerminalsMACAddressExists(2, "AA:01"));
                Assert.True(terminals.CheckTerminalsTypeExists("Access"));
                Assert.False(terminals.CheckTerminalsTypeExists("Gate"));
                // Reader1 method 3 is held by T1 alone, and no terminal has method 2.
                Assert.True(terminals.CheckTerminalsReader1MethodExists(3));
                Assert.False(terminals.CheckTerminalsReader1MethodExists(2));
                // Asset control is looked up by terminal code: T2 is flagged 'Y' and T1 'N'.
                Assert.True(terminals.CheckTerminalUsesAssetControl("T2"));
                Assert.False(terminals.CheckTerminalUsesAssetControl("T1"));
                // Reader IDs 2, 4 and 8 are in use, and the next one handed out is 6, the gap
                // between 4 and 8, not one past the highest.
                Assert.Equal(6, terminals.GetNextReaderId());
            }
        }

        [Fact]
        public void TerminalsAreListedByKindAndFound()
        {
            using (var db = new Database())
            {
                // Sequence 5 names terminal code '3', and employee 7 uses it as EMP_SEQ_Id1. The
                // UPDATE gives every terminal passback action 2 and type 1, so only the zone codes
                // tell the terminals apart in the passback lookups.
                db.Execute(Terminals + "INSERT INTO Sequences (SEQ_Id, SEQ_Terminal_Code) VALUES (5, '3');UPDATE Terminals SET TER_HID_Passback_Action = 2, TER_HID_Passback_Type = 1;"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_SEQ_Id1) VALUES (7, 5);");
                var terminals = TerminalsRepository.Instance;
                // Joins the codes in returned order, so each assert checks order as well as
                // membership.
                Func<List<Terminals>, string> codes = list => string.Join(",", list.Select(t => t.data.TER_Code));

                // T1 and T2 both have unit 'A'. The order T2,T1 matches their names sorted
                // ascending, as do the later lists of several terminals, except GetAll, which
                // comes back in key order.
                Assert.Equal("T2,T1", codes(terminals.GetListAllTerminalsByType("A")));
                Assert.Equal("T1", codes(terminals.GetListAllTerminalsByTypeNotAssetControl("A")));
                Assert.Equal("T2", codes(terminals.GetListAllTerminalsByMakeType("HID")));
                // With true as second argument the result is T2, the only terminal whose type is
                // not Clock.
                Assert.Equal("T2", codes(terminals.GetListAllTerminalsByTerType("Clock", true)));
                Assert.Equal("T2,T3,T1", codes(terminals.GetListAllTerminalsByTerType("Clock", "Access")));
                // By default type and make must both match, which only T1 does. With useAnd false
                // either one is enough, which adds T3 for its type.
                Assert.Equal("T1", codes(terminals.GetListAllTerminalsByTerMakeType("Clock", "ZK")));
                Assert.Equal("T3,T1", codes(terminals.GetListAllTerminalsByTerMakeType("Clock", "ZK", useAnd: false)));
                Assert.Equal("T1", codes(terminals.GetListUploadTerminals()));
                Assert.Equal("T1", codes(terminals.GetListAllTerminals()));
                // Empty text returns T1, the only secure terminal. "not" returns T2 but not T3,
                // although T3 is not secure either.
                Assert.Equal("T1", codes(terminals.GetListAllTerminalsWithSecureDoors("")));
                Assert.Equal("T2", codes(terminals.GetListAllTerminalsWithSecureDoors("not")));
                Assert.Equal("T1,T2,T3", codes(terminals.GetAll()));
                // Given the wrapper found by serial SN1, the match list here holds only that
                // terminal.
                Assert.Equal("T1", codes(terminals.GetListAllMatchingTerminals(terminals.GetForSerialNumber("SN1"))));
                // T2 has zone 1 IN and zone 2 OUT, and T1 the reverse. With action and type the
                // same on every row, the order of the two zone codes picks one terminal.
                Assert.Equal("T2", codes(terminals.GetTerminalsInAPBZoneForAction("IN", "OUT", 2)));
                Assert.Equal("T1", codes(terminals.GetTerminalsInAPBZoneForType("OUT", "IN", 1)));
                // G1 links T1 and T2, but only T1 has the ZK make.
                Assert.Equal("T1", codes(terminals.GetListAllZKTerminalsByTerminalGroup("G1")));
                Assert.Equal("Back door", terminals.GetForSerialNumber("SN2").data.TER_Name);
                // T3 is renamed to '3' so that the job lookup, which goes from employee 7 through
                // sequence 5 to that code, reaches Canteen.
                db.Execute("UPDATE Terminals SET TER_Code = '3' WHERE TER_Key = 3;");
                Assert.Equal("Canteen", terminals.GetTerminalForEmployeeJob(7).data.TER_Name);
            }
        }

        [Fact]
        public void AZKTerminalsReportedSettingsAndDaylightSavingAreStored()
        {
            using (var db = new Database())
            {
                // The Admin row DST_Flag starts at '0', and the toggle calls below rewrite it.
                db.Execute(Terminals + "INSERT INTO Admin (ADM_Key, ADM_Value) VALUES ('DST_Flag', '0');");
                var terminals = TerminalsRepository.Instance;

                // Fields left unset on ZKSettings keep their stored values: finger permission
                // stays 1 from the insert, while face permission becomes 0.
                Assert.True(terminals.UpdateZKTerminalSettings("SN1", new ZKSettings { TER_ZK_ATTLogStamp = "99", TER_ZK_TerminalPushVer = "2.4", TER_ZK_AllowFace = "0" }));
                // The DST update sets the timezone offset to 60 minutes, and a heartbeat is
                // stored. The normal-time update puts the offset back to 0.
                terminals.UpdateTER_ZK_TimezoneMinutesForDST("SN1");
                var stored = terminals.GetForSerialNumber("SN1").data;
                Assert.Equal("99 2.4 1 0 60", $"{stored.TER_ZK_ATTLogStamp} {stored.TER_ZK_TerminalPushVer} {stored.TER_ZK_AllowFinger} {stored.TER_ZK_AllowFace} {stored.TER_ZK_TimezoneMinutes}");
                Assert.NotNull(stored.TER_ZK_Heartbeat);
                terminals.UpdateTER_ZK_TimezoneMinutesForNormalTime("SN1");
                Assert.Equal(0, terminals.GetForSerialNumber("SN1").data.TER_ZK_TimezoneMinutes);
                // An unknown serial number raises ApplicationException instead of returning false.
                Assert.Throws<ApplicationException>(() => terminals.UpdateZKTerminalSettings("SN9", new ZKSettings()));

                terminals.UpdateDST_FlagToDST();
                Assert.Equal("1", terminals.getDST_FlagValue().ADM_Value);
                terminals.UpdateDST_FlagToNormal();
                Assert.Equal("0", terminals.getDST_FlagValue().ADM_Value);
            }
        }

        [Fact]
        public void TerminalGroupsAreCheckedListedAndLinked()
        {
            using (var db = new Database())
            {
                // G2 is added beside G1 and has no linked terminal until Add runs below.
                db.Execute(Terminals + "INSERT INTO [Terminal Groups] (TEG_Code, TEG_Name) VALUES ('G2', 'Depot');");
                var groups = TerminalGroupsRepository.Instance;
                var links = Link_TEG2TERRepository.Instance;

                // The name check excludes the group passed: G1 asking about Depot is a clash,
                // while G2 asking about its own name is not.
                Assert.True(groups.CheckTerminalGroupsCodeExists("G2"));
                Assert.False(groups.CheckTerminalGroupsCodeExists("G3"));
                Assert.True(groups.CheckTerminalGroupsNameExists("G1", "Depot"));
                Assert.False(groups.CheckTerminalGroupsNameExists("G2", "Depot"));
                Assert.Equal(new[] { "Site A", "Depot" }, groups.GetListAllTerminalGroups().Select(g => g.data.TEG_Name));

                // Add links T1 to a second group and keeps its G1 link. The codes are sorted
                // before comparing, so link order plays no part.
                links.Add("G2", "T1");
                Assert.Equal(new[] { "G1", "G2" }, links.GetListAllLink_TEG2TERByTerminalCode("T1").Select(l => l.data.LT2T_TEG_Code).OrderBy(c => c));
                // Deleting by group removes every G1 link, T2's as well as T1's, and leaves T1's
                // G2 link.
                links.DeleteByTerminalGroupCode("G1");
                Assert.Empty(links.GetListAllLink_TEG2TERByTerminalGroup("G1"));
                Assert.Equal(new[] { "T1" }, links.GetListAllLink_TEG2TERByTerminalGroup("G2").Select(l => l.data.LT2T_TER_Code));
            }
        }

        [Fact]
        public void ZKCommandsAreQueuedPerTerminalUntilProcessed()
        {
            using (var db = new Database())
            {
                db.Execute(Terminals);
                var commands = ZKCommandsRepository.Instance;

                // Each restart or clear-log call queues one command for the serial. The group
                // restart reaches SN1 because T1 is G1's only ZK terminal, and the unknown group
                // G9 queues nothing and returns false.
                Assert.True(TerminalsRepository.Instance.RestartZKTerminal("SN1"));
                Assert.True(commands.ZKCommandClearLog("SN1"));
                Assert.True(TerminalsRepository.Instance.RestartZKTerminalByGroup("G1"));
                Assert.False(TerminalsRepository.Instance.RestartZKTerminalByGroup("G9"));
                var queued = Queued("SN1");
                // The queue is in creation order, so the group reboot comes after the clear-log
                // command.
                Assert.Equal(new[] { "Reboot Terminal", "Clear Attendance Log", "Reboot Terminal" }, queued.Select(c => c.CommandType));
                // The command text is C:, the command ID read back from the row, then the verb and
                // a newline.
                Assert.Equal("C:" + queued[0].CommandId + ":REBOOT\n", queued[0].Commands);
                // All three commands were just created, so all fall inside the
                // last-twenty-four-hours window.
                Assert.Equal(3, commands.GetLastTwentyFourHourCommands().Count);

                // Marking a command processed drops it from the serial's queue, and the other two
                // keep their order. SN2 belongs to T2, which is not ZK, and has nothing queued.
                commands.UpdateProcessed("SN1", queued[0].CommandId, "OK");
                Assert.Equal(new[] { "Clear Attendance Log", "Reboot Terminal" }, Queued("SN1").Select(c => c.CommandType));
                Assert.Empty(Queued("SN2"));
            }
        }

        [Fact]
        public void BadgesAreSentToZKTerminalsAsReversedHex()
        {
            // Runs without a Database, since converting a badge reads no stored rows.
            var commands = ZKCommandsRepository.Instance;
            // 1234567 is 0x12D687; written low byte first and padded to five bytes, it gives 87 D6
            // 12 00 00.
            Assert.Equal("87D6120000", commands.ConvertBadgeToHex("1234567"));
            // Reading back drops the square brackets and reverses the bytes to get the decimal
            // badge.
            Assert.Equal("1234567", commands.ConvertBadgeFromHex("[87D6120000]"));
            // 3000000000 is above Int32's maximum of 2147483647 and still round-trips, so the
            // conversion is not limited to int-sized badges.
            Assert.Equal("3000000000", commands.ConvertBadgeFromHex("[" + commands.ConvertBadgeToHex("3000000000") + "]"));
            // A blank badge converts to an empty string, and input without brackets comes back
            // unchanged.
            Assert.Equal("", commands.ConvertBadgeToHex(" "));
            Assert.Equal("1234567", commands.ConvertBadgeFromHex("1234567"));
        }

        [Fact]
        public void TheGroupsCurrentEmployeesAreUploadedToAZKTerminalInBatches()
        {
            using (var db = new Database())
            {
                db.Execute(Terminals + Staff);

                // The second argument is the batch size. With one employee per command, 7 and 8
                // get one Employee Upload each, and 9, who has a left date, gets none. An unknown
                // serial returns false.
                Assert.True(TerminalsRepository.Instance.UploadEmployeesToTerminal("SN1", 1));
                Assert.False(TerminalsRepository.Instance.UploadEmployeesToTerminal("SN9", 1));
                var queued = Queued("SN1");
                Assert.Equal(new[] { "Employee Upload", "Employee Upload" }, queued.Select(c => c.CommandType));
                // Each USERINFO entry ends with a newline and the command with a blank line. The
                // card is the reversed hex badge in brackets.
                Assert.Equal("C:" + queued[0].CommandId + ":DATA UPDATE USERINFO PIN=7\tName=Ann Lee\tPasswd=\tCard=[87D6120000]\tGrp=1\tTZ=0000000000000000\tPri=0\n\n", queued[0].Commands);
                // Employee 8 has no badge and gets Card=[]. Supervisor level 4 shows as Pri=14,
                // where level 0 showed as Pri=0.
                Assert.Contains("PIN=8\tName=Bob Ray\tPasswd=\tCard=[]\tGrp=1\tTZ=0000000000000000\tPri=14", queued[1].Commands);

                // With batch size 5 both employees fit in one command, so SN1 gains one more for 3
                // in all. T2, in the same group, gets nothing.
                Assert.True(TerminalsRepository.Instance.UploadEmployeesToAllTerminalsForTerminalGroup("G1", 5));
                Assert.Equal(3, Queued("SN1").Count);
                Assert.Empty(Queued("SN2"));
            }
        }

        [Fact]
        public void TheGroupsBiometricCredentialsAreSyncedToItsZKTerminals()
        {
            using (var db = new Database())
            {
                db.Execute(Terminals + Staff);

                // Batch size 10 puts both finger templates in one command, and face templates go
                // in a separate command.
                Assert.True(TerminalsRepository.Instance.UploadCredentialsToTerminal("SN1", 10));
                var queued = Queued("SN1");
                Assert.Equal(new[] { "Employee Biometric Upload - Finger", "Employee Biometric Upload - Face" }, queued.Select(c => c.CommandType));
                // Each finger line holds PIN, FID from ZKCred_Value, Size equal to the template
                // length (FINGER7 has 7 characters), Valid=1 and the template. Employee 9, who has
                // a left date, is absent.
                Assert.Equal(new[] { "PIN=7\tFID=0\tSize=7\tValid=1\tTMP=FINGER7", "PIN=8\tFID=1\tSize=7\tValid=1\tTMP=FINGER8" },
                    queued[0].Commands.Split('\n').Where(l => l != "").Select(l => l.Substring(l.IndexOf("PIN="))));
                // The face line uses upper-case SIZE and VALID plus Reserved=0. Size 5 is the
                // length of FACE7, and FID 50 is its stored value.
                Assert.Equal("C:" + queued[1].CommandId + ":DATA UPDATE FACE PIN=7\tFID=50\tSIZE=5\tVALID=1\tReserved=0\tTMP=FACE7\n\n", queued[1].Commands);

                // With batch size 1 the group upload splits the two fingers into two commands and
                // adds one face command, three more in all.
                Assert.True(TerminalsRepository.Instance.UploadCredentialsToAllTerminalsForTerminalGroup("G1", 1));
                Assert.Equal(2 + 3, Queued("SN1").Count);
                // The call for one updated employee queues employee 8's finger again. Last picks
                // the newest finger command.
                Assert.True(TerminalsRepository.Instance.UploadCredentialsToTerminalGroupForUpdatedEmployee(8, "G1", 10));
                Assert.Contains("PIN=8\tFID=1", Queued("SN1").Last(c => c.CommandType.EndsWith("Finger")).Commands);
                Assert.Empty(Queued("SN2"));
            }
        }

        [Fact]
        public void CredentialsAreAssignedToAndRemovedFromAPin()
        {
            using (var db = new Database())
            {
                // Employee 7 also gets a Badge row with no bio data. No terminals are inserted, so
                // only ZKCredentials rows change.
                db.Execute(Staff + "INSERT INTO ZKCredentials (ZKCred_PersonID, ZKCred_Type, ZKCred_Value) VALUES (7, 'Badge', '111');");
                var credentials = ZKCredentialsRepository.Instance;

                // Assigning finger 0 again replaces its template instead of adding a row, while
                // finger 3 is added beside it.
                Assert.True(credentials.AssignZKBioCredentialToPIN("7", "ZKFinger", "0", "NEW7"));
                Assert.True(credentials.AssignZKBioCredentialToPIN("7", "ZKFinger", "3", "THIRD7"));
                Assert.True(credentials.AssignZKBioCredentialToPIN("7", "ZKPhoto", "photo", "PIC7"));
                // An unknown PIN is refused. The bio method rejects Badge and the plain method
                // rejects ZKFace, so each type has one way in.
                Assert.False(credentials.AssignZKBioCredentialToPIN("70", "ZKFace", "1", "X"));
                Assert.False(credentials.AssignZKBioCredentialToPIN("7", "Badge", "1", "X"));
                // Badge 222 replaces 111, which leaves a single Badge row.
                Assert.True(credentials.AssignCredentialToPIN("7", "Badge", "222"));
                Assert.False(credentials.AssignCredentialToPIN("7", "ZKFace", "222"));
                // Rows are formatted as type, value and bio and sorted as strings. The Badge row's
                // bio is empty, hence its trailing space.
                Assert.Equal(new[] { "Badge 222 ", "ZKFace 50 FACE7", "ZKFinger 0 NEW7", "ZKFinger 3 THIRD7", "ZKPhoto photo PIC7" },
                    credentials.GetForPIN("7").Select(c => $"{c.data.ZKCred_Type} {c.data.ZKCred_Value} {c.data.ZKCred_Bio}").OrderBy(s => s));

                // Unassigning by type removes every finger row, FID 0 and 3 alike.
                Assert.True(credentials.UnassignZKBioCredentialFromPIN("7", "ZKFinger"));
                Assert.True(credentials.UnassignCredentialFromPIN("7", "Badge"));
                Assert.False(credentials.UnassignCredentialFromPIN("7", "ZKFace"));
                Assert.Equal(new[] { "ZKFace", "ZKPhoto" }, credentials.GetZKCredentialsByClockNumber(7).Select(c => c.data.ZKCred_Type).OrderBy(t => t));
                // For G1, employee 7 contributes face and photo and employee 8 one finger. The
                // finger of 9, who has a left date, is left out.
                Assert.Equal(new[] { 7, 7, 8 }, credentials.GetZKCredentialsByTerGroup("G1").Select(c => c.data.ZKCred_PersonID).OrderBy(p => p));
            }
        }

        [Fact]
        public void ActivitiesAreSentToFaceTerminalsAsWorkCodes()
        {
            using (var db = new Database())
            {
                // The two activities have terminal codes 12 and 13, and TEA is marked as a break.
                db.Execute(Terminals + "INSERT INTO Activities (ACT_Code, ACT_Name, ACT_Terminal_Code, ACT_Break) VALUES ('PK', 'Packing', 12, 'N'), ('TEA', 'Tea', 13, 'Y');");

                Assert.True(TerminalsRepository.Instance.UploadActivityToTerminal("SN1"));
                Assert.False(TerminalsRepository.Instance.UploadActivityToTerminal("SN9"));
                var command = Queued("SN1").Single();
                Assert.Equal("Activity Upload", command.CommandType);
                // The command first deletes all work codes, then sends each activity by its
                // terminal code, and both parts share one command ID. TEA, the break activity, is
                // not sent.
                Assert.Equal($"C:{command.CommandId}:DATA DELETE WORKCODE\n\nC:{command.CommandId}:DATA UPDATE WORKCODE CODE=12\tNAME=Packing\n\n", command.Commands);
                // The group upload reaches SN1 only and adds a second command.
                Assert.True(TerminalsRepository.Instance.UploadActivityToAllTerminalsForTerminalGroup("G1"));
                Assert.Equal(2, Queued("SN1").Count);
            }
        }

        [Fact]
        public void TimedRelaysAreListedByDayAndTellWhenADoorStandsOpen()
        {
            using (var db = new Database())
            {
                // Relay rows store a time of day on a fixed base date. On Monday, T1 opens relay 1
                // at 08:00, closes it at 18:00 and opens relay 2 at 12:00; on Tuesday it opens
                // relay 1 at 08:00.
                db.Execute(Terminals + "INSERT INTO [Timed Relays] (REL_TER_Code, REL_Day, REL_Time, REL_OpenClose, REL_Relay) VALUES"
                    + " ('T1', 'Tue', '1900-01-01 08:00:00', 'Open', 1), ('T1', 'Mon', '1900-01-01 18:00:00', 'Close', 1), ('T1', 'Mon', '1900-01-01 08:00:00', 'Open', 1), ('T1', 'Mon', '1900-01-01 12:00:00', 'Open', 2);");
                var relays = TimedRelaysRepository.Instance;
                // The fixed date is a Monday, so AddHours gives Monday times.
                var monday = new DateTime(2026, 5, 4);

                // Rows come back sorted by day, then time, whatever the insert order.
                Assert.Equal(new[] { "Mon 08:00", "Mon 12:00", "Mon 18:00", "Tue 08:00" }, relays.GetListTimedRelaysByTerminalCode("T1").Select(r => $"{r.data.REL_Day} {r.data.REL_Time:HH:mm}"));
                // At 09:00 Monday, relay 1's 08:00 Open has passed and its 18:00 Close has not. At
                // 07:00 no Monday event has happened yet.
                Assert.True(relays.TerminalHasNormalOpenState(monday.AddHours(9), "T1"));
                Assert.False(relays.TerminalHasNormalOpenState(monday.AddHours(7), "T1"));
                // At 12:00 one row comes back, for active T1, whose relay 2 opens at that time.
                Assert.Equal(new[] { "T1" }, relays.CheckTimedRelays(monday.AddHours(12), "WHERE TER_Active = 'Y'").Select(r => r.data.REL_TER_Code));
                // After 18:00 Monday no event is left that day, so the next one is Tuesday 08:00,
                // returned with REL_Time set to that real date and time.
                Assert.Equal(monday.AddDays(1).AddHours(8), relays.GetNextTimedRelay(monday.AddHours(19), "WHERE TER_Active = 'Y'").data.REL_Time);

                // T2 gets a midnight Close on relay 1 for every day of the week.
                db.Execute(string.Concat(new[] { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" }.Select(d => $"INSERT INTO [Timed Relays] (REL_TER_Code, REL_Day, REL_Time, REL_OpenClose, REL_Relay) VALUES ('T2', '{d}', '1900-01-01 00:00:00', 'Close', 1);")));
                // Relay 1 reports 0 from those Close rows, while relay 2 has no rows and reports
                // -1. T2 is inactive yet still gets a status.
                Assert.Equal(0, relays.GetTimedRelayStatus("T2", 1, true));
                Assert.Equal(-1, relays.GetTimedRelayStatus("T2", 2, true));

                // Deleting by code and relay removes only relay 2's row and keeps T1's three relay
                // 1 rows.
                relays.DeleteRelaysByCode("T1", 2);
                Assert.Equal(3, relays.GetListTimedRelaysByTerminalCode("T1", 1).Count);
                Assert.Empty(relays.GetListTimedRelaysByTerminalCode("T1", 2));
            }
        }

        [Fact]
        public void ATerminalsCachedChangesAreHandedOutOnceAndCleared()
        {
            using (var db = new Database())
            {
                // Terminal 1 has an E row whose hashes differ and whose delta holds one entry, and
                // an S row with equal hashes and an empty delta.
                db.Execute("INSERT INTO Terminals_Cache (TEC_TER_Key, TEC_Type, TEC_HashBefore, TEC_HashAfter, TEC_JsonDelta) VALUES (1, 'E', 'a', 'b', '[{\"pin\":7}]'), (1, 'S', 'a', 'a', '[]');");
                var cache = TerminalsCacheRepository.Instance;

                // The first read returns the stored delta and the second an empty array, so the
                // delta is handed out once.
                Assert.Equal("[{\"pin\":7}]", cache.FromTerminalAndTypeAsJArray(1, 'E').ToString(Newtonsoft.Json.Formatting.None));
                Assert.Empty(cache.FromTerminalAndTypeAsJArray(1, 'E'));
                // After the handout, the before-hash holds the former after-hash, b.
                Assert.Equal("b", cache.FromTerminalAndType(1, 'E').data.TEC_HashBefore);
                // The type entry has a trailing space yet still clears E, and the S row is
                // untouched. The null-conditional handles a null wrapper as well as null data.
                cache.ClearCacheForTerminal(1, new List<string> { "E " });
                Assert.Null(cache.FromTerminalAndType(1, 'E')?.data);
                Assert.NotNull(cache.FromTerminalAndType(1, 'S').data);
            }
        }

        [Fact]
        public void AnEmployeesSwipeMovesThemIntoTheReadersZoneAndIsPolled()
        {
            using (var db = new Database())
            {
                db.Execute(Terminals + Staff);
                var swipe = new DateTime(2026, 5, 4, 8, 55, 10);

                // On T1, reader 2 maps to zone IN, T1's second zone code. The stored badge of
                // employee 7 is what gets recorded, not the "0" passed in.
                TerminalEventsRepository.Instance.ProcessAccessEvent("T1", 7, "0", swipe, 2);
                // The denied swipe on reader 1 is stored with the badge passed, status N, zone OUT
                // from T1's first zone, and the 30 passed as the last argument.
                TerminalEventsRepository.Instance.ProcessAccessDeniedEvent("T1", 8, "555", swipe, 1, 30);
                // An unknown terminal or an unknown employee raises ApplicationException.
                Assert.Throws<ApplicationException>(() => TerminalEventsRepository.Instance.ProcessAccessEvent("T9", 7, "0", swipe, 1));
                Assert.Throws<ApplicationException>(() => TerminalEventsRepository.Instance.ProcessAccessEvent("T1", 70, "0", swipe, 1));

                // The granted event moved employee 7 into zone IN at T1, stamped with the swipe
                // time.
                var ann = new Employees(7).data;
                Assert.Equal("IN T1 08:55", $"{ann.EMP_ZON_Code} {ann.EMP_TER_Code} {ann.EMP_ZON_Time:HH:mm}");
                // Movements are ordered by clock number. The granted swipe carries code 20, and
                // the denied one the 30 passed in.
                Assert.Equal(new[] { "7 1234567 Y IN 20", "8 555 N OUT 30" },
                    DataLayer.GetDataLayer.GetObjectList<MovementDTO>(customSQLString: "ORDER BY MOV_Clock_No").Select(m => $"{m.MOV_Clock_No} {m.MOV_Badge_Id} {m.MOV_Status} {m.MOV_ZON_Code} {m.MOV_MVR_Code}"));
                // Neither event wrote a poll row.
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<PollDTO>());

                // Reader 1 of T1, whose TER_AutoSwipe1 is 1, adds a poll row where reader 2 did
                // not. The row holds the stored badge and PLL_Data 0.
                TerminalEventsRepository.Instance.ProcessAccessEvent("T1", 7, "0", swipe, 1);
                Assert.Equal(new[] { "T1 7 1234567 0 08:55" }, DataLayer.GetDataLayer.GetObjectList<PollDTO>().Select(p => $"{p.PLL_TER_Code} {p.PLL_Clock_No} {p.PLL_Badge_Id} {p.PLL_Data} {p.PLL_Clocked_Time:HH:mm}"));
            }
        }

        [Fact]
        public void ARemoteClockingIsQueuedOnlyForAPermittedEmployeeWithABadge()
        {
            using (var db = new Database())
            {
                // Permission set 1, with a Clocking rule, is given to all three employees.
                db.Execute(Staff + "INSERT INTO SS_PermissionSet (SPS_Id, SPS_Name) VALUES (1, 'Clockers');"
                    + "INSERT INTO SS_PermissionSetRules (SPR_SPS_Id, SPR_Flag) VALUES (1, 'Clocking');"
                    + "UPDATE Employees SET EMP_SS_PermissionSet = 1;");
                var rcu = RCUEventsRepository.Instance;

                // Lower-case action names are accepted. This is the only call that succeeds and so
                // the only event queued.
                Assert.True(rcu.ProcessClocking(7, "clockin", out var errors));
                // Each refusal returns false with one message in errors: no badge for 8, an
                // unknown employee 70, an action that is not a clock action, and, once the rules
                // are deleted, no Clocking permission.
                Assert.False(rcu.ProcessClocking(8, "CLOCKIN", out errors));
                Assert.Equal(new[] { "No badge ID for employee" }, errors);
                Assert.False(rcu.ProcessClocking(70, "CLOCKOUT", out errors));
                Assert.Equal(new[] { "Employee not found." }, errors);
                Assert.False(rcu.ProcessClocking(7, "CHANGEACT", out errors));
                Assert.Equal(new[] { "Not a valid clock action." }, errors);
                db.Execute("DELETE FROM SS_PermissionSetRules;");
                Assert.False(rcu.ProcessClocking(7, "CLOCKIN", out errors));
                Assert.Equal(new[] { "Clocking not allowed." }, errors);

                string sent = DataLayer.GetDataLayer.GetObjectList<RCUEventsDTO>().Single().Event;
                // The event holds the badge left-padded with zeros to twelve digits, then today's
                // date, taken from DateTime.Now when the test runs.
                Assert.StartsWith("\\R$\u001dRCU001\u001e000001234567\u001e" + DateTime.Now.ToString("yyyyMMdd"), sent);
                Assert.EndsWith("\u001e\u001e\u001e", sent);
                // GetSuccessMessage maps an action name to the text shown to the user.
                Assert.Equal("Clocked in successfully", rcu.GetSuccessMessage("ClockIn"));
            }
        }

        [Fact]
        public void ADaysClockingsAreListedAndTodaysProcessedOnesCounted()
        {
            using (var db = new Database())
            {
                // Today at midnight, in the same form as the stored shift and clocking dates.
                string today = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                // On a fixed day, employee 7 has an out at 17:00 and an in at 08:00 with activity
                // PK, inserted out first. Today, 7 has a processed clocking and 8 an unprocessed
                // one.
                db.Execute(Terminals + "INSERT INTO Activities (ACT_Code, ACT_Name) VALUES ('PK', 'Packing');"
                    + "INSERT INTO [Clocking Records] (CLK_Clock_No, CLK_Shift_Date, CLK_Type, CLK_Terminal, CLK_ACT_Code, CLK_Date, CLK_Time, CLK_Processed) VALUES"
                    + " (7, '2026-05-04 00:00:00', 'O', 'T1', NULL, '2026-05-04 00:00:00', '1900-01-01 17:00:00', 'Y'),"
                    + " (7, '2026-05-04 00:00:00', 'I', 'T1', 'PK', '2026-05-04 00:00:00', '1900-01-01 08:00:00', 'Y'),"
                    + $" (7, '{today}', 'I', 'T1', NULL, '{today}', '1900-01-01 08:00:00', 'Y'), (8, '{today}', 'I', 'T1', NULL, '{today}', '1900-01-01 08:00:00', 'N');");

                // Asks for employee 7's clockings on the day of the DateTime given; its 10:00 time
                // of day does not change the result.
                var clockings = ClockingRecordsRepository.Instance.GetSQL_ClockingRecords(7, new DateTime(2026, 5, 4, 10, 0, 0));
                // Rows come sorted by time, in before out, joined to terminal and activity names.
                // A NULL activity gives an empty name.
                Assert.Equal(new[] { "I Front door Packing", "O Front door " }, clockings.Select(c => $"{c.data.CLK_Type} {c.data.TER_Name} {c.data.ACT_Name}"));
                // Only today's processed clockings count, so 7's is counted and 8's is not.
                Assert.Equal(1, TerminalsRepository.Instance.GetListOfClockingsProcessedToday());
            }
        }

        [Fact]
        public void ATerminalsChangedOptionsAreSentOnceToItsController()
        {
            using (var db = new Database())
            {
                db.Execute(Terminals);
                var updates = TerminalUpdatesRepository.Instance;
                var all = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Door1Delay", "5"), new KeyValuePair<string, string>("Beep", "1") };

                // Passes the full option list, the changed subset holding only Door1Delay, the
                // terminal code and a number.
                updates.SetTerminalOptions(all, all.Take(1).ToList(), "T2", 2);
                // The full options come back as JSON text, while false leaves out Beep, which is
                // not in the changed list. T1 has no stored options and gives an empty string.
                Assert.Contains("\"Beep\"", updates.GetTerminalOptions("T2"));
                Assert.DoesNotContain("Beep", updates.GetTerminalOptions("T2", false));
                Assert.Equal("", updates.GetTerminalOptions("T1"));

                // The controller gets a Set Options command with the changed option plus
                // Reader1AutoMatch, which the caller never passed, but without Beep.
                string sent = updates.GetDeviceControlCommandsForController("T2")["result"].ToString();
                Assert.Contains("Set Options", sent);
                Assert.Contains("Door1Delay", sent);
                Assert.Contains("Reader1AutoMatch", sent);
                Assert.DoesNotContain("Beep", sent);
                // A second request returns an empty array, so the changes are sent once.
                Assert.Equal("[]", updates.GetDeviceControlCommandsForController("T2")["result"].ToString());
            }
        }

        [Fact]
        public void ChangedAndLeftEmployeesAreSentToTheirGroupsZKTerminals()
        {
            using (var db = new Database())
            {
                // Credentials are deleted, so only user commands get queued. Tasks are BA1 for 7
                // and BD1 for 9, both with status N, and BA1 for 8 with status O.
                db.Execute(Terminals + Staff + "DELETE FROM ZKCredentials;INSERT INTO Fc_Tasks (FCT_EMP_ClockNo, FCT_Status, FCT_Task_Type, FCT_TEG_Code) VALUES (7, 'N', 'BA1', 'G1'), (9, 'N', 'BD1', 'G1'), (8, 'O', 'BA1', 'G1');");

                // The first run handles the two N tasks and returns true, while the second finds
                // none left and returns false. Employee 8's task with status O is not sent.
                Assert.True(TerminalsRepository.Instance.UploadUpdatedEmployeesToAllTerminalsForTerminalGroup());
                Assert.False(TerminalsRepository.Instance.UploadUpdatedEmployeesToAllTerminalsForTerminalGroup());
                var queued = Queued("SN1");
                // BA1 queues an Employee Update holding the USERINFO record. BD1 queues an
                // Employee Delete for 9, who has a left date.
                Assert.Equal(new[] { "Employee Update", "Employee Delete" }, queued.Select(c => c.CommandType));
                Assert.Contains("USERINFO PIN=7\tName=Ann Lee", queued[0].Commands);
                // The delete carries only the PIN.
                Assert.Equal("C:" + queued[1].CommandId + ":DATA DELETE USERINFO PIN=9\n\n", queued[1].Commands);
            }
        }

        [Fact]
        public void AnUpdatedEmployeesCredentialsReachEachZKTerminalOfTheGroupOnce()
        {
            using (var db = new Database())
            {
                // T4 is a second ZK terminal in G1 that takes fingers but not faces. One BA1 task
                // is queued for employee 7.
                db.Execute(Terminals + Staff + "INSERT INTO Terminals (TER_Key, TER_Code, TER_Make_Type, TER_Number, TER_Serial, TER_Active, TER_ZK_AllowFinger, TER_ZK_AllowFace) VALUES (4, 'T4', 'ZK', 'UFACE402', 'SN4', 'Y', '1', '0');"
                    + "INSERT INTO Link_TEG2TER (LT2T_TEG_Code, LT2T_TER_Code) VALUES ('G1', 'T4');"
                    + "INSERT INTO Fc_Tasks (FCT_EMP_ClockNo, FCT_Status, FCT_Task_Type, FCT_TEG_Code) VALUES (7, 'N', 'BA1', 'G1');");

                Assert.True(TerminalsRepository.Instance.UploadUpdatedEmployeesToAllTerminalsForTerminalGroup());

                // SN1 takes both kinds and gets the finger and face commands, while SN4 gets the
                // finger only. Each terminal gets each command once.
                Assert.Equal(new[] { "Employee Update", "Employee Biometric Upload - Finger", "Employee Biometric Upload - Face" }, Queued("SN1").Select(c => c.CommandType));
                Assert.Equal(new[] { "Employee Update", "Employee Biometric Upload - Finger" }, Queued("SN4").Select(c => c.CommandType));
            }
        }

        [Fact]
        public void TerminalDownloadTimesNumbersLogonsAndSiteCodesAreKept()
        {
            using (new Database())
            {
                // Save returns the saved DTO, whose dlt_id holds the new key.
                int nightly = new DownloadTimesDTO { dlt_type = "C", dlt_day = "Mon", dlt_time = new DateTime(1900, 1, 1, 2, 30, 0), DLD_Group_Description = "Nightly" }.Save().dlt_id;
                int early = new DownloadTimesDTO { dlt_type = "E", dlt_day = "Mon", dlt_time = new DateTime(1900, 1, 1, 1, 0, 0), DLD_Group_Description = "Early" }.Save().dlt_id;
                new DownloadTimesDTO { dlt_type = "X", dlt_day = "Tue", dlt_time = new DateTime(1900, 1, 1, 2, 30, 0), DLD_Group_Description = "Other" }.Save();
                // Only types C and E are listed, earliest time first, so early comes before
                // nightly.
                Assert.Equal(new[] { early, nightly }, DownloadTimesRepository.Instance.GetListDownloadTimesByDownloadTypeList(new List<char> { 'C', 'E' }).Select(x => x.data.dlt_id));
                // The description check excludes the ID passed: early clashes with nightly's name,
                // while nightly itself does not.
                Assert.True(DownloadTimesRepository.Instance.CheckDownloadDescriptionExists(early, "Nightly"));
                Assert.False(DownloadTimesRepository.Instance.CheckDownloadDescriptionExists(nightly, "Nightly"));
                // Only time of day and day name are compared, not the date. 02:30 Mon clashes with
                // nightly unless nightly's own ID is excluded, and ID 0 excludes nothing. The X
                // row at 02:30 is on Tue and does not count, and 02:31 matches nothing.
                Assert.True(DownloadTimesRepository.Instance.CheckDownloadTimeExists(0, new DateTime(2026, 5, 5, 2, 30, 0), "Mon"));
                Assert.False(DownloadTimesRepository.Instance.CheckDownloadTimeExists(nightly, new DateTime(2026, 5, 5, 2, 30, 0), "Mon"));
                Assert.False(DownloadTimesRepository.Instance.CheckDownloadTimeExists(0, new DateTime(2026, 5, 5, 2, 31, 0), "Mon"));

                new DownloadTimes_DetailDTO { DLT_FK_ID = nightly, DLD_TER_Code = "T2" }.Save();
                new DownloadTimes_DetailDTO { DLT_FK_ID = nightly, DLD_TER_Code = "T1" }.Save();
                new DownloadTimes_DetailDTO { DLT_FK_ID = early, DLD_TER_Code = "T1" }.Save();
                // Details for one header come back sorted by terminal code, though T2 was saved
                // first.
                Assert.Equal(new[] { "T1", "T2" }, DownloadTimes_DetailRepository.Instance.GetListDownloadTimes_DetailByDLT_FK_Id(nightly).Select(x => x.data.DLD_TER_Code));
                // For T1 the headers come back in save order, nightly then early.
                Assert.Equal(new[] { nightly, early }, DownloadTimes_DetailRepository.Instance.GetListDownloadTimes_DetailByTER_Code("T1").Select(x => x.data.DLT_FK_ID));
                // Details are deleted before their header, leaving early as T1's only detail.
                DownloadTimes_DetailRepository.Instance.DeleteDownloadTimes_DetailByDLT_FK_Id(nightly);
                DownloadTimesRepository.Instance.DeleteDownloadTimesByDLT_Id(nightly);
                Assert.Equal(new[] { early }, DownloadTimes_DetailRepository.Instance.GetListDownloadTimes_DetailByTER_Code("T1").Select(x => x.data.DLT_FK_ID));
                Assert.Equal(new[] { early }, DownloadTimesRepository.Instance.GetListDownloadTimesByDownloadTypeList(new List<char> { 'C', 'E' }).Select(x => x.data.dlt_id));

                new MobileNumbersDTO { MOB_TER_Code = "T1", MOB_Number = "07700 900001" }.Save();
                new MobileNumbersDTO { MOB_TER_Code = "T2", MOB_Number = "07700 900002" }.Save();
                // Deleting by terminal code removes only T2's number.
                MobileNumbersRepository.Instance.DeleteMobileNumbersByTerminalCode("T2");
                Assert.Equal(new[] { "07700 900001" }, MobileNumbersRepository.Instance.GetListMobileNumbersByTerminalCode("T1").Select(x => x.data.MOB_Number));
                Assert.Empty(MobileNumbersRepository.Instance.GetListMobileNumbersByTerminalCode("T2"));

                new Terminals_UserDTO { TEU_TER_Code = "T1", TEU_Username = "gate", TEU_Password = "s3cret" }.Save();
                string terminal;
                // The logon matches username and password and returns the terminal code through
                // the out parameter. A wrong password returns false.
                Assert.True(Terminal_UserRepository.Instance.ValidateLogon("gate", "s3cret", out terminal));
                Assert.Equal("T1", terminal);
                Assert.False(Terminal_UserRepository.Instance.ValidateLogon("gate", "wrong", out terminal));

                // first is kept so that its generated TSET_ID can be used after Save.
                var first = new Terminals_SettingsDTO { TSET_Site_Code = 20 };
                first.Save();
                new Terminals_SettingsDTO { TSET_Site_Code = 10 }.Save();
                // The single-settings read returns the first row saved, site 20, while the list is
                // sorted by site code.
                Assert.Equal(20, Terminals_SettingsRepository.Instance.GetTerminals_Settings().data.TSET_Site_Code);
                Assert.Equal(new[] { 10, 20 }, Terminals_SettingsRepository.Instance.GetListTerminals_Settings().Select(x => x.data.TSET_Site_Code));
                // The site code check excludes the ID passed: 10 belongs to the other row and
                // clashes, while 20 is first's own.
                Assert.True(Terminals_SettingsRepository.Instance.CheckTerminalsSettingsSiteCodeExists(first.TSET_ID, 10));
                Assert.False(Terminals_SettingsRepository.Instance.CheckTerminalsSettingsSiteCodeExists(first.TSET_ID, 20));
                // The expected 3 is made up of this employee, which points at first through both
                // card-set columns, and the one contractor that points at first. The contractor
                // pointing at the next ID is not counted.
                new EmployeesDTO { EMP_ClockNumber = 1, EMP_CardSet = first.TSET_ID, EMP_CardSetRawBadge = first.TSET_ID }.Save();
                new ContractorsDTO { CON_CardSet = first.TSET_ID }.Save();
                new ContractorsDTO { CON_CardSet = first.TSET_ID + 1 }.Save();
                Assert.Equal(3, Terminals_SettingsRepository.Instance.CountBadgeUseBySiteCode(first.TSET_ID));
            }
        }
    }
}
