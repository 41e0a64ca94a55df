/*
 * Exercises the daily-record, shift-record, day-view, daily-note and default-day repositories,
 * each against a fresh SQLite file. Most tests open a Database in a using block, which points the
 * process-wide connection at a new copy of the schema. They seed lookup rows with raw SQL, call
 * the repository singletons reached through Instance, and read the rows back. Repository calls
 * must stay inside the using block, because the file is deleted when the block ends. The last test
 * opens no database, since it only maps codes to text.
 */
using System;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Daily records, shift records, the day view, daily notes and the default day (clear day is in ProcedureTests).</summary>
    public class DailyRecordTests
    {
        /// <summary>
        /// Midnight of a fixed day. Several calls pass Day.AddHours(...) and still expect to match
        /// the midnight rows, so only the date part of the shift date is compared.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        [Fact]
        public void DailyRecordsAreCreatedReadAndListed()
        {
            using (var db = new Database())
            {
                // Rota R1 starts on Day and has two rota days: day 1 has assignment type S and day
                // 2 has T. The asserts below expect Day to take S and the next day to take T, so
                // the rota day is worked out from the rota's start date.
                db.Execute("INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-05-04 00:00:00', 2);"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift_Assignment_Type) VALUES ('R1', 1, 'S'), ('R1', 2, 'T');");
                var daily = DailyRecordsRepository.Instance;

                // The seven-argument overload takes a rota code and a week number, and does not
                // take an assignment type; the type comes from the matching rota day.
                daily.CreateDailyRecord(7, Day, "E", "D1", "", "R1", 19);
                daily.CreateDailyRecord(7, Day.AddDays(1), "E", "D1", "", "R1", 19);
                // The six-argument overload takes the shift bonus, group code and assignment type
                // directly, and no rota or week.
                daily.CreateDailyRecord(7, Day.AddDays(2), "L", 1.5m, "D2", 'F');

                Assert.Equal("E D1 S 19", Describe(daily.GetDailyScheduled(7, Day).data));
                // GetwkdOGDCodeDailyRecord reads the same record as GetDailyScheduled. The next
                // day is rota day 2, so the type is T.
                Assert.Equal("E D1 T 19", Describe(daily.GetwkdOGDCodeDailyRecord(7, Day.AddDays(1)).data));
                Assert.Equal(1.5m, daily.GetDailyScheduled(7, Day.AddDays(2)).data.DYR_ShiftBonus);
                // The range includes both ends: Day+1 through Day+2 returns both of those records
                // and leaves out Day.
                Assert.Equal(2, daily.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(7, Day.AddDays(1), Day.AddDays(2)).Count);
                // An unknown clock number gives an empty list, not null.
                Assert.Empty(daily.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(8, Day, Day.AddDays(2)));
            }
        }

        /// <summary>
        /// Joins shift code, group code, assignment type and week number. A null week is
        /// interpolated as an empty string, which is why records made without a week end in a
        /// trailing space, as in "L D2 S ".
        /// </summary>
        private static string Describe(DailyRecordsDTO d) => $"{d.DYR_WKD_Code} {d.DYR_OGD_Code} {d.DYR_Shift_Assignment_Type} {d.DYR_Week_No}";

        [Fact]
        public void ADailyRecordsShiftGroupNotesAndLateFlagAreChanged()
        {
            using (new Database())
            {
                var daily = DailyRecordsRepository.Instance;
                daily.CreateDailyRecord(7, Day, "E", 0m, "D1", 'S');
                // Clock 8's record is a control; the last assert checks that no update made to
                // clock 7 touches it.
                daily.CreateDailyRecord(8, Day, "E", 0m, "D1", 'S');

                daily.UpdateDailyScheduledShift(7, Day, "L");
                daily.UpdateDailyOGDCodeForClockNoAndShiftDate(7, Day, "D2");
                Assert.Equal("L D2 S ", Describe(daily.GetDailyScheduled(7, Day).data));
                // A time-of-day value still matches the midnight record. The call changes the
                // assignment type to T and the shift to N in one update.
                daily.UpdateDailyShiftAndAssignmentTypeForClockNoAndShiftDate(7, Day.AddHours(9), 'T', "N");
                Assert.Equal("N D2 T ", Describe(daily.GetDailyScheduled(7, Day).data));

                // Sets the notes, bonus and late flag together. The bonus 2.5m reads back and
                // prints as "2.5".
                daily.saveDirtyData("Left early", 2.5m, 'Y', 7, Day);
                var record = daily.GetDailyScheduled(7, Day).data;
                Assert.Equal("Left early 2.5 Y", record.DYR_Notes + " " + record.DYR_Bonus + " " + record.DYR_Clocked_Late);
                // Returns true here, where the flag was set to 'Y' just before.
                Assert.True(daily.ClearLateFlag(7, Day));
                daily.UpdateDailyNotesandDailyBonus(8, "Cover", 1m, 1, Day);
                // This is checked after clock 8's update, so clearing clock 7's flag has
                // persisted. Only "not Y" is required, not a particular value.
                Assert.NotEqual('Y', daily.GetDailyScheduled(7, Day).data.DYR_Clocked_Late);
                Assert.Equal("Cover 1", daily.GetDailyScheduled(8, Day).data.DYR_Notes + " " + daily.GetDailyScheduled(8, Day).data.DYR_Bonus);
                Assert.Equal("E D1 S ", Describe(daily.GetDailyScheduled(8, Day).data));
            }
        }

        [Fact]
        public void ADailyRecordIsDeletedByDateOrByDateAndShift()
        {
            using (new Database())
            {
                var daily = DailyRecordsRepository.Instance;
                daily.CreateDailyRecord(7, Day, "E", 0m, "", 'S');
                daily.CreateDailyRecord(7, Day.AddDays(1), "E", 0m, "", 'S');

                // No record of clock 7 on Day has shift L, so this call deletes nothing.
                daily.DeleteDailyRecordByClockNoAndShiftCodeAndWKDCode(7, "L", Day);
                // Shift and date both match the next day's record, so that one goes and Day's
                // survives.
                daily.DeleteDailyRecordByClockNoAndShiftCodeAndWKDCode(7, "E", Day.AddDays(1));
                Assert.Equal(new[] { Day }, daily.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(7, Day, Day.AddDays(1)).Select(d => d.data.DYR_Shift_Date));
                daily.DeleteDailyScheduledShift(7, Day);
                // After deletion GetDailyScheduled may return null or a wrapper with null data; ?.
                // accepts either.
                Assert.Null(daily.GetDailyScheduled(7, Day)?.data);
            }
        }

        [Fact]
        public void ShiftRecordsAreCreatedReadAndListed()
        {
            using (new Database())
            {
                var shifts = Shift_RecordsRepository.Instance;
                // The arguments are clock, date, shift code, week, sequence number, assignment
                // type, group code, then tolerance before and after as times on a base date. Only
                // the time part is checked.
                shifts.CreateShiftRecord(7, Day, "E", 19, 1, 'T', "", new DateTime(1900, 1, 1, 5, 30, 0), new DateTime(1900, 1, 1, 14, 30, 0));
                shifts.CreateShiftRecord(7, Day, "L", 19, 2, 'S', "OG", new DateTime(1900, 1, 1, 13, 30, 0), new DateTime(1900, 1, 1, 22, 30, 0));
                // default(DateTime) is passed for both tolerances.
                shifts.CreateShiftRecord(7, Day.AddDays(1), "E", 19, 1, 'S', null, default(DateTime), default(DateTime));

                Assert.Equal("05:30", shifts.GetShiftScheduled(7, Day, "E").data.SHR_Tolerance_Before.Value.ToString("HH:mm"));
                // L was created with a tolerance, but this lookup leaves SHR_Tolerance_Before
                // null, so its result does not carry tolerance.
                Assert.Null(shifts.GetShrWkdCodeForContractedShift(7, Day, "L").data.SHR_Tolerance_Before);
                // A null shift code lists every shift of the day, here in sequence order E then L.
                Assert.Equal(new[] { "E", "L" }, shifts.GetListAllShiftRecords(7, Day.AddHours(8), null).Select(s => s.data.SHR_WKD_Code));
                Assert.Equal(new[] { "L" }, shifts.GetListAllShiftRecords(7, Day, "L").Select(s => s.data.SHR_WKD_Code));
                // Only E is expected even though L is on the same day. L is the record with a
                // group code, and CheckIsShiftOT reports it as overtime.
                Assert.Equal(new[] { "E" }, shifts.GetShrWkdCode(7, Day).Select(s => s.data.SHR_WKD_Code));
                Assert.True(shifts.CheckIsShiftOT(7, Day, "L"));
                Assert.False(shifts.CheckIsShiftOT(7, Day, "E"));
                // The range includes both ends: two shifts on Day plus one on Day+1 gives 3.
                Assert.Equal(3, shifts.GetShiftRecords(7, Day, Day.AddDays(1)).Count);
            }
        }

        [Fact]
        public void AShiftRecordsShiftSequenceGroupToleranceAndLateFlagAreChangedAndRemoved()
        {
            using (new Database())
            {
                var shifts = Shift_RecordsRepository.Instance;
                shifts.CreateShiftRecord(7, Day, "E", 19, 1, 'S', "", default(DateTime), default(DateTime));
                shifts.CreateShiftRecord(7, Day, "L", 19, 2, 'S', "", default(DateTime), default(DateTime));

                // Renames E to N. Every later call must address that record as N, because E no
                // longer exists.
                shifts.UpdateShiftScheduledShift(7, Day, "E", "N");
                shifts.UpdateShiftScheduledSeqNo(7, Day, "N", 3);
                shifts.UpdateShiftOGSCodeForClockNoShiftDateAndShiftCode(7, Day, "N", "OG");
                // The tolerances are passed as "HH:mm" strings, not DateTime values.
                shifts.UpdateShiftRecordTolerance(7, Day, "L", "13:00", "23:00");
                // Sets L's late flag to 1. N keeps its initial 0, as the expected strings show.
                shifts.toggle_ShiftClockedLate(7, Day, 1, "L");
                var records = shifts.GetListAllShiftRecords(7, Day, null);
                // "L 2  13:00 1" has a double space because L's group code is empty. N was created
                // with default(DateTime) tolerances, which read back as 00:00. L comes first
                // because its sequence number 2 is below N's 3.
                Assert.Equal(new[] { "L 2  13:00 1", "N 3 OG 00:00 0" }, records.Select(s => $"{s.data.SHR_WKD_Code} {s.data.SHR_SeqNo} {s.data.SHR_OGS_Code} {s.data.SHR_Tolerance_Before:HH:mm} {s.data.SHR_Clocked_Late}"));
                shifts.update_Shift_OGS_Code(7, Day, "N", "");
                // No shift code is given, so both L and N get flag 'N'.
                shifts.update_ShiftClockedLate(7, Day, 'N');
                Assert.Equal(new[] { "L N", "N N" }, shifts.GetShrWkdCode(7, Day).Select(s => s.data.SHR_WKD_Code + " " + s.data.SHR_Clocked_Late));

                shifts.DeleteForClockNoShiftAndShiftDate(7, "N", Day);
                Assert.Equal(new[] { "L" }, shifts.GetListAllShiftRecords(7, Day, null).Select(s => s.data.SHR_WKD_Code));
                shifts.DeleteShiftScheduled(7, Day, "L");
                // E is recreated so the next call has a record to remove.
                // DeleteForClockNoAndShiftDate removes every shift of the day, whatever its code.
                shifts.CreateShiftRecord(7, Day, "E", 19, 1, 'S', "", default(DateTime), default(DateTime));
                shifts.DeleteForClockNoAndShiftDate(7, Day);
                // Start and end on the same day still match that day.
                Assert.Empty(shifts.GetShiftRecords(7, Day, Day));
            }
        }

        [Fact]
        public void ADaysShiftAndDailyRecordsAreWorkedOutFromItsActivities()
        {
            using (var db = new Database())
            {
                // E has two activities: 240 minutes from 06:00 to 10:00 and 200 minutes from 10:30
                // to 13:50. L has one: 60 minutes from 15:00 to 16:00.
                db.Execute("INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_WKD_Code, ACR_Time, ACR_Start_Date, ACR_Start_Time, ACR_Finish_Date, ACR_Finish_Time) VALUES"
                    + " (7, '2026-05-04 00:00:00', 'E', 240, '2026-05-04 00:00:00', '1900-01-01 06:00:00', '2026-05-04 00:00:00', '1900-01-01 10:00:00'),"
                    + " (7, '2026-05-04 00:00:00', 'E', 200, '2026-05-04 00:00:00', '1900-01-01 10:30:00', '2026-05-04 00:00:00', '1900-01-01 13:50:00'),"
                    + " (7, '2026-05-04 00:00:00', 'L', 60, '2026-05-04 00:00:00', '1900-01-01 15:00:00', '2026-05-04 00:00:00', '1900-01-01 16:00:00');");
                Shift_RecordsRepository.Instance.CreateShiftRecord(7, Day, "E", 19, 1, 'S', "", default(DateTime), default(DateTime));
                Shift_RecordsRepository.Instance.CreateShiftRecord(7, Day, "L", 19, 2, 'S', "", default(DateTime), default(DateTime));
                // The daily record starts with shift X; the final assert expects E, so the daily
                // update rewrites the shift code.
                DailyRecordsRepository.Instance.CreateDailyRecord(7, Day, "X", 0m, "", 'S');

                // The shift records are updated first, then the daily record.
                welrobex_itime_MS_UpdateShiftRecordsRepository.Instance.UpdateShiftRecordsMS(7, Day, "");
                welrobex_itime_MS_UpdateDailyRecordsRepository.Instance.UpdateDailyRecordsMS(7, Day);

                // E totals 240+200=440 minutes and spans the earliest start to the latest finish
                // (06:00–13:50); the half-hour gap adds no minutes.
                Assert.Equal(new[] { "E 440 06:00-13:50", "L 60 15:00-16:00" },
                    Shift_RecordsRepository.Instance.GetListAllShiftRecords(7, Day, null).Select(s => $"{s.data.SHR_WKD_Code} {s.data.SHR_Minutes} {s.data.SHR_Start_Time:HH:mm}-{s.data.SHR_Finish_Time:HH:mm}"));
                var daily = DailyRecordsRepository.Instance.GetDailyScheduled(7, Day).data;
                // The daily record totals 440+60=500 minutes and spans 06:00–16:00, across both
                // shifts.
                Assert.Equal("E 500 06:00-16:00", $"{daily.DYR_WKD_Code} {daily.DYR_Time} {daily.DYR_Start_Time:HH:mm}-{daily.DYR_Finish_Time:HH:mm}");
            }
        }

        [Fact]
        public void ADefaultDayTakesItsShiftFromTheRotaAndIsNotCreatedTwice()
        {
            using (var db = new Database())
            {
                // Employee 7 is on one-day rota R1, whose only day is shift E, and working day E
                // runs from 06:00 to 14:00.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_ROT_Code) VALUES (7, 'R1');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-05-04 00:00:00', 1);"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R1', 1, 'E');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish) VALUES ('E', 'Early', '1900-01-01 06:00:00', '1900-01-01 14:00:00');");
                // ShiftCode is empty; the created records carry E, so the shift is taken from the
                // rota.
                var settings = new CreateDayProcessingRepository.CreateDaySettings { ClockNo = 7, ShiftDate = Day, ShiftCode = "", RotaCode = "R1", DayType = 'N' };

                CreateDayProcessingRepository.Instance.CreateDefaultDay(settings, false);
                // A second identical call must add nothing; the asserts below expect one activity
                // and one shift record.
                CreateDayProcessingRepository.Instance.CreateDefaultDay(settings, false);

                // 06:00 to 14:00 is 8 hours, i.e. 480 minutes.
                Assert.Equal(new[] { "E 480" }, DataLayer.GetDataLayer.GetObjectList<ActivityRecordsDTO>().Select(a => a.ACR_WKD_Code + " " + a.ACR_Time));
                Assert.Equal(new[] { "E" }, Shift_RecordsRepository.Instance.GetShiftRecords(7, Day, Day).Select(s => s.data.SHR_WKD_Code));
            }
        }

        [Fact]
        public void TheDayViewListsEachKindOfRecordOfTheDay()
        {
            using (var db = new Database())
            {
                // The second activity record is on the next day and must be left out of the day
                // view.
                db.Execute("INSERT INTO [Working Days] (WKD_Code, WKD_Name) VALUES ('E', 'Early');"
                    + "INSERT INTO Activities (ACT_Code, ACT_Name) VALUES ('PK', 'Packing');"
                    + "INSERT INTO [Activity Records] (ACR_Clock_No, ACR_Shift_Date, ACR_WKD_Code, ACR_ACT_Code, ACR_Time) VALUES (7, '2026-05-04 00:00:00', 'E', 'PK', 240), (7, '2026-05-05 00:00:00', 'E', 'PK', 60);"
                    + "INSERT INTO [Activity Records Simultaneous] (ACR_Clock_No, ACR_Shift_Date, ACR_WKD_Code, ACR_Time) VALUES (7, '2026-05-04 00:00:00', 'E', 30);"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_Minutes) VALUES (7, '2026-05-04 00:00:00', 'E', 480), (7, '2026-05-04 00:00:00', 'L', 60);"
                    + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name, HLT_Paid) VALUES (1, 'Annual', 'Y');"
                    + "INSERT INTO [Absentee Request] (ABQ_Clock_No, ABQ_Shift_Date, ABQ_WKD_Code, ABQ_Type, ABQ_Code, ABQ_Time) VALUES (7, '2026-05-04 00:00:00', 'E', 'H', 1, 450);"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_WKD_Code, ABR_Type, ABR_Code, ABR_Time) VALUES (7, '2026-05-04 00:00:00', 'E', 'H', 1, 420);"
                    + "INSERT INTO [EXCEPTIONAL ITEMS TYPES] (EXI_Code, EXI_Name) VALUES (3, 'Tools');"
                    + "INSERT INTO [EXCEPTIONAL RECORDS] (EXR_Clock_No, EXR_Date, EXR_WKD_Code, EXR_EXI_Code, EXR_Money) VALUES (7, '2026-05-04 00:00:00', 'E', 3, 12.5);"
                    + "INSERT INTO [Overtime Daily] (OTD_Clock_No, OTD_Shift_Date, OTD_WKD_Code, OTD_Mins) VALUES (7, '2026-05-04 00:00:00', 'E', 90);");

                // The activity and shift names come from the Activities and Working Days rows
                // joined by code.
                Assert.Equal(new[] { "Packing 240 Early" }, DayViewActivityRecordsRepository.Instance.GetDayViewActivityRecords(7, Day, "E").Select(r => $"{r.data.ACT_Name} {r.data.ACR_Time} {r.data.WKD_Name}"));
                Assert.Equal(new[] { 30 }, DayViewActivityRecordsRepository.Instance.GetDayViewActivityRecordsSimultaneous(7, Day, "E").Select(r => r.data.ACR_Time.Value));
                Assert.Equal(new[] { "E 480" }, DayViewShiftRecordsRepository.Instance.GetDayViewShiftRecords(7, Day, "E").Select(r => $"{r.data.SHR_WKD_Code} {r.data.SHR_Minutes}"));
                // A null shift code returns both shift records of the day, E and L.
                Assert.Equal(2, DayViewShiftRecordsRepository.Instance.GetDayViewShiftRecords(7, Day, null).Count);
                // The request's name comes from Holiday Types code 1 ('Annual'), with the
                // request's own 450 minutes.
                Assert.Equal(new[] { "Annual 450" }, DayViewAbsenteeRequestRepository.Instance.GetDayViewAbsenteeRequest(7, Day, "E").Select(r => $"{r.data.ABQ_Name} {r.data.ABQ_Time}"));
                Assert.Equal(new[] { "Annual 420" }, DayViewAbsenteeRecordsRepository.Instance.GetDayViewAbsenteeRecords(7, Day, "E").Select(r => $"{r.data.ABR_Name} {r.data.ABR_Time}"));
                Assert.Equal(new[] { "Tools 12.5" }, DayViewEXCEPTIONALRECORDSRepository.Instance.GetDayViewExceptionalRecords(7, Day, "E").Select(r => $"{r.data.EXI_Name} {r.data.EXR_Money}"));
                Assert.Equal(new[] { 90 }, DayViewOvertimeDailyRepository.Instance.GetDayViewOvertimeRecords(7, Day, "E").Select(r => r.data.OTD_Mins.Value));
            }
        }

        [Fact]
        public void DailyNotesAreCreatedFoundAndDeletedByOrigin()
        {
            using (new Database())
            {
                var notes = Daily_NotesRepository.Instance;
                // The arguments are clock, date, shift, origin, code, origin id, username and
                // detail.
                notes.CreateDailyNotes(7, Day, "E", "ACR", "", 41, "clerk", "Late bus");
                notes.CreateDailyNotes(7, Day, "E", "EXC", "AN", 42, "clerk", "Missed clocking");
                // DNO_Id is assigned by the database, so it is looked up through the origin id 41.
                int id = DataLayer.GetDataLayer.GetObjectList<Daily_NotesDTO>(customSQLString: "WHERE DNO_Origin_Id = 41").Single().DNO_Id;

                // This lookup is passed the note's own DNO_Id, not 41. Both a time-of-day date and
                // a midnight date find it.
                Assert.Equal("Late bus clerk", $"{notes.GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCode(7, id, Day.AddHours(9), "E").data.DNO_Detail} {notes.GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCode(7, id, Day, "E").data.DNO_Username}");
                // The same note under a different shift code is not found.
                Assert.Null(notes.GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCode(7, id, Day, "L")?.data);
                Assert.Equal("ACR", notes.GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCodeDayView(7, id, Day, "E").data.DNO_Origin);
                Assert.Equal(new[] { "Late bus" }, notes.GetPopulateNotes(id).Select(n => n.data.DNO_Detail));
                // Lists every note of the clock and day, ACR before EXC.
                Assert.Equal(new[] { "ACR", "EXC" }, notes.GetListAllPopulateNotes(7, Day.AddHours(9)).Select(n => n.data.DNO_Origin));
                Assert.Empty(notes.GetListAllPopulateNotes(7, Day.AddDays(1)));

                // The ACR note's origin id is 41, so the pair ("ACR", 42) matches nothing and
                // deletes nothing.
                notes.DeleteDailyNotesByIdAndOrigin("ACR", 42);
                // Matches the EXC note, origin id 42, which is deleted.
                notes.DeleteDailyNotesByIdAndOrigin("EXC", 42);
                Assert.Equal(new[] { "Late bus" }, DataLayer.GetDataLayer.GetObjectList<Daily_NotesDTO>().Select(n => n.DNO_Detail));
            }
        }

        [Fact]
        public void ANoteOnAGroupedAnomalyIsCopiedToEachAnomalyOfTheGroup()
        {
            using (var db = new Database())
            {
                // Exceptions 1 and 2 share one link id and exception 3 has another. Each exception
                // carries its own shift code.
                db.Execute("INSERT INTO Exceptions (EXC_Code, EXC_Clock_No, EXC_WKD_Code) VALUES (1, 7, 'E'), (2, 7, 'L'), (3, 7, 'N');"
                    + "INSERT INTO Link_Grouped_Exceptions (LGE_Link_Id, LGE_EXC_Code) VALUES ('00000000-0000-0000-0000-000000000009', 1), ('00000000-0000-0000-0000-000000000009', 2), ('00000000-0000-0000-0000-000000000008', 3);");
                // The note names exception 1 as its origin id and sets no clock number or shift
                // code.
                var note = new Daily_Notes();
                note.data.DNO_Origin_Id = 1;
                note.data.DNO_Origin = "SCH";
                note.data.DNO_Shift_Date = Day;
                note.data.DNO_Detail = "Phoned in";

                Daily_NotesRepository.Instance.SaveAnomalyNotes(note);
                note.data.DNO_Detail = "Phoned in twice";
                // The second save must update the notes written by the first rather than add new
                // ones: exactly two rows remain.
                Daily_NotesRepository.Instance.SaveAnomalyNotes(note);

                // Exception 2 receives a copy because it is in exception 1's group, and each copy
                // takes its shift code from its own exception. Exception 3 is in another group and
                // gets none.
                Assert.Equal(new[] { "1 E Phoned in twice", "2 L Phoned in twice" },
                    DataLayer.GetDataLayer.GetObjectList<Daily_NotesDTO>(customSQLString: "ORDER BY DNO_Origin_Id").Select(n => $"{n.DNO_Origin_Id} {n.DNO_WKD_Code} {n.DNO_Detail}"));
            }
        }

        [Fact]
        public void ANotesOriginIsDescribed()
        {
            var notes = Daily_NotesRepository.Instance;
            // Needs no database. The origin and code are mapped to a description, code and type
            // through the out parameters.
            notes.GetTypeDetails("ABR", "PS", "", out string description, out string code, out string type);
            Assert.Equal("Paid Sick ABR PS", $"{description} {code} {type}");
            notes.GetTypeDetails("OT", "", "XS1", out description, out code, out type);
            // For origin OT the returned code is OTD, and the third argument "XS1" comes back as
            // type "XS".
            Assert.Equal("Overtime OTD XS", $"{description} {code} {type}");
            notes.GetTypeDetails("SHR", "SWP", "", out description, out code, out type);
            // SHR with SWP gives an empty type, hence the trailing space.
            Assert.Equal("Shift Swap/Shift Cover SHR ", $"{description} {code} {type}");
        }
    }
}
