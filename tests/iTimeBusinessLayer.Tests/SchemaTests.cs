/*
 * Checks repository calls whose results depend on the schema: identity keys, zone names taken from
 * a join, and text matched without regard to case. Each test works inside a Database scope,
 * seeding through raw SQL, DTO Save calls or the repositories themselves.
 */
using System;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Calls that rest on the schema's keys, columns and text comparisons.</summary>
    public class SchemaTests
    {
        [Fact]
        public void VoiceMessagesAreNumberedAndAddressedByTheirId()
        {
            using (new Database())
            {
                // One call leaves the message for clock numbers 5 and 6, given as a
                // comma-separated list, making a row for each with its own MessageID.
                VerificationMessagesRepository.Instance.LeaveMessageFor("5,6", "hello.wav", 9);
                var repository = VoiceMessagesRepository.Instance;
                int first = repository.GetListVoiceMessagesForClockNumber(5).Single().data.MessageID;
                int second = repository.GetListVoiceMessagesForClockNumber(6).Single().data.MessageID;
                Assert.NotEqual(first, second);

                // Setting the listened time by id touches only clock 5's message, and the text
                // reads back as stored.
                repository.SetFirstListenedDate(first, "2026-05-04 10:00:00");
                Assert.Equal("2026-05-04 10:00:00", repository.GetListVoiceMessagesForClockNumber(5).Single().data.FirstListened);
                Assert.Null(repository.GetListVoiceMessagesForClockNumber(6).Single().data.FirstListened);

                // Deleting by id removes only that message.
                repository.DeleteVoiceMessage(first);
                Assert.Empty(repository.GetListVoiceMessagesForClockNumber(5));
                Assert.Single(repository.GetListVoiceMessagesForClockNumber(6));
            }
        }

        [Fact]
        public void DoorGridTakesZoneNamesFromItsJoin()
        {
            using (var db = new Database())
            {
                db.Execute("INSERT INTO Zones (ZON_Code, ZON_Name) VALUES ('Z1', 'Gate'), ('Z2', 'Yard');"
                    + "INSERT INTO Terminals (TER_Code, TER_Name, TER_Unit, TER_ZON_Code1, TER_ZON_Code2) VALUES ('T1', 'Door 1', 'D', 'Z1', 'Z2');"
                    + "INSERT INTO [Access Level Details] (ALD_Code, ALD_ACS_Code, ALD_TER_Code) VALUES (1, 'A1', 'T1');");

                // Door T1 is reached through access level A1 and unit D.
                var door = AccessLevelDetailsGridRepository.Instance.GetListAllDoorsWithAccessLevelDetails("A1", "D").Single().data;

                // Each zone code of the terminal resolves to its own zone name.
                Assert.Equal("Gate", door.TER_ZON_Code1_Name);
                Assert.Equal("Yard", door.TER_ZON_Code2_Name);
            }
        }

        [Fact]
        public void AttendanceGridMatchesAbsenceTypesWithoutRegardToCase()
        {
            using (var db = new Database())
            {
                var day = new DateTime(2026, 5, 4);
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname) VALUES (7, 'Ann', 'Lee');");
                // Absence types are saved as Sp and Ap in mixed case; the grid still puts code and
                // minutes in the sick-paid and absence-paid columns.
                new AbsenteeRecordsDTO { ABR_Clock_No = 7, ABR_Shift_Date = day, ABR_Type = "Sp", ABR_Code = 3, ABR_Time = 240 }.Save();
                new AbsenteeRecordsDTO { ABR_Clock_No = 7, ABR_Shift_Date = day, ABR_Type = "Ap", ABR_Code = 4, ABR_Time = 120 }.Save();

                var row = AttgridloadRepository.Instance.GetEmployeeAttendenceDetails(day, day, 0, "", "", "", "", 1, "", "EMP_Surname").Single().data;

                Assert.Equal(new[] { 3, 240, 4, 120 }, new[] { row.SickPaid, row.Sp_Time, row.AbsencePaid, row.Ap_Time });
            }
        }
    }
}
