/*
 * Exercises the absence side of the business layer against a Database scope: holiday, paid
 * absence, absence and sick types with their company links, booking days through the process-date
 * repository, absentee records and requests, the holiday year and the attendance grid. Each test
 * writes the rows it needs by raw SQL or DTO saves, calls the repository singletons, and compares
 * projected strings so that several fields are checked in one assertion. Tests that depend on the
 * signed-in user set the name with a static iTimeSettingsHelper call and clear it in a finally
 * block, because the permission-filtered queries read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Absence and holiday types, absentee records and requests, the holiday year and the attendance grid.</summary>
    public class AbsenceTests
    {
        /// <summary>
        /// Fixed shift date shared by every test here, so results do not depend on the clock; the
        /// later AddDays offsets, and day-of-month values such as 4 and 7 in the assertions, count
        /// from it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        /// <summary>
        /// Turns a date into a quoted SQL literal with a time part, so the concatenated inserts in
        /// the grid test store the same midnight shift date that Day is passed as to the
        /// repositories.
        /// </summary>
        private static string Sql(DateTime date)
        {
            return "'" + date.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        /// <summary>
        /// Holiday types take codes 1, 2 and 3 in save order, and saving with an empty company list
        /// links a type to all companies: Annual is saved that way and later shows up for both C1
        /// and C2 and in the all-companies list, while Lieu and REQUEST HOLIDAY are tied to C1.
        /// </summary>
        [Fact]
        public void HolidayTypesAreNumberedCheckedAndLinkedToCompanies()
        {
            using (var db = new Database())
            {
                // Rule set 4 is linked to holiday type code 2, which becomes Lieu once the loop
                // below saves the names in order.
                db.Execute("INSERT INTO Companies (CMP_Code, CMP_Name) VALUES ('C1', 'Alpha'), ('C2', 'Beta');"
                    + "INSERT INTO Link_SS2HLT (LS2HLT_SSR_Id, LS2HLT_HLT_Code) VALUES (4, 2);");
                var names = new[] { "Annual", "Lieu", "REQUEST HOLIDAY" };
                foreach (string name in names)
                {
                    var type = new HolidayTypes();
                    type.data.HLT_Name = name;
                    // Only Lieu is flagged as time off in lieu, which is what the apportion-TOIL
                    // query at the end picks out.
                    type.data.HLT_TOIL = name == "Lieu" ? 1 : 0;
                    type.Validate(new List<string> { "C1" }, false);
                    type.SaveRecord(name == "Annual" ? new List<string>() : new List<string> { "C1" });
                }
                Assert.Equal(new[] { "1 Annual", "2 Lieu", "3 REQUEST HOLIDAY" }, HolidayTypesRepository.Instance.GetListAllHolidayTypes().Select(t => t.data.HLT_Code + " " + t.data.HLT_Name));

                // A new object that reuses a stored name is refused with the duplicate message.
                var copy = new HolidayTypes();
                copy.data.HLT_Name = "Lieu";
                Assert.Equal("Value already exists", Assert.ThrowsAny<Exception>(() => copy.Validate(new List<string> { "C1" }, true)).Message);
                // A global calendar entry for type 1 makes Annual's validation demand every
                // company: C1 alone is refused, while C1 and C2 together pass.
                db.Execute("INSERT INTO CalendarHolidayGlobal (CALH_Description, CALH_HLT_Code, CALH_AbrDate) VALUES ('New year', 1, '2026-01-01 00:00:00');");
                var annual = new HolidayTypes(1);
                Assert.Equal("This holiday type is in the global calendar, Please select ALL companies", Assert.ThrowsAny<Exception>(() => annual.Validate(new List<string> { "C1" }, false)).Message);
                annual.Validate(new List<string> { "C1", "C2" }, true);

                // For C1 the list holds Annual, reached through its all-companies link, and Lieu;
                // REQUEST HOLIDAY is linked to C1 too but is left out of this list.
                Assert.Equal(new[] { "Annual", "Lieu" }, HolidayTypesRepository.Instance.GetListAllHolidayTypesForCompany("C1", true).Select(t => t.data.HLT_Name));
                // C2 has no direct links, so only the all-companies Annual comes back.
                Assert.Equal(new[] { "Annual" }, HolidayTypesRepository.Instance.FromCompanyCode("C2").Select(t => t.data.HLT_Name));
                Assert.Equal(new[] { "Lieu" }, HolidayTypesRepository.Instance.GetListAllHolidayTypesForCompanyAndApportionToil("C1", false, true).Select(t => t.data.HLT_Name));
                Assert.Equal(new[] { "Annual" }, HolidayTypesRepository.Instance.GetListHolidayTypesLinkedToAllCompanies().Select(t => t.data.HLT_Name));
                // Rule set 4 reaches type code 2 through the link row inserted at the start.
                Assert.Equal(new[] { "Lieu" }, HolidayTypesRepository.Instance.FromSS_Rulesset(4).Select(t => t.data.HLT_Name));
            }
        }

        /// <summary>
        /// Paid absence, absence and sick types are listed per company through their link tables,
        /// with self-service and apportion flags narrowing the lists; name lists come back sorted
        /// by name.
        /// </summary>
        [Fact]
        public void AbsenceAndSickTypesComeForTheirCompanyAndCode()
        {
            using (var db = new Database())
            {
                // Jury owns grid 2 and is the only apportioned, non-self-service paid absence;
                // Funeral and REQUEST HOLIDAY are self-service, and C2 links only Funeral.
                db.Execute("INSERT INTO [Absence Paid] (ABP_Code, ABP_Name, ABP_Grid_Id, ABP_Apportion, ABP_SelfService) VALUES (1, 'Jury', 2, 1, 0), (2, 'Funeral', NULL, 0, 1), (3, 'REQUEST HOLIDAY', NULL, 0, 1);"
                    + "INSERT INTO Link_CMP2ABP (LC2ABP_CMP_Code, LC2ABP_ABP_Code) VALUES ('C1', 1), ('C1', 2), ('C1', 3), ('C2', 2);"
                    + "INSERT INTO [Absence Types] (ABT_Code, ABT_Name, ABT_SelfService) VALUES (1, 'Unauthorised', 0), (2, 'Strike', 1);"
                    + "INSERT INTO Link_CMP2ABT (LC2ABT_CMP_Code, LC2ABT_ABT_Code) VALUES ('C1', 1), ('C1', 2);"
                    + "INSERT INTO [Sick Types] (SKT_Code, SKT_Name, SKT_SelfService) VALUES (1, 'Flu', 1);"
                    + "INSERT INTO Link_CMP2SKT (LC2SKT_CMP_Code, LC2SKT_SKT_Code) VALUES ('C1', 1);"
                    + "INSERT INTO [Sub Absence Paid] (SAP_Code, SAP_ABP_Code, SAP_Name) VALUES (5, 1, 'Crown court'), (6, 1, 'Coroner'), (7, 2, 'Family');");

                // REQUEST HOLIDAY is linked to C1 but does not appear in this list, and the rest
                // come back sorted by name.
                Assert.Equal(new[] { "Funeral", "Jury" }, AbsencePaidRepository.Instance.GetListAllAbsencePaidForCompany("C1", true).Select(t => t.data.ABP_Name));
                // Only Jury has ABP_Apportion set, so the apportion filter keeps it alone.
                Assert.Equal(new[] { "Jury" }, AbsencePaidRepository.Instance.GetListAllAbsencePaidForCompanyAndApportionToil("C1", true, false).Select(t => t.data.ABP_Name));
                // Grid 2 belongs to code 1: the check finds it when asked on behalf of code 2, and
                // not when asked for code 1, which holds it.
                Assert.True(AbsencePaidRepository.Instance.CheckAbsencePaidGridIdExists(2, 2));
                Assert.False(AbsencePaidRepository.Instance.CheckAbsencePaidGridIdExists(1, 2));
                // The padded company code still matches C1, and this list keeps only the
                // self-service rows, so Jury drops out and REQUEST HOLIDAY stays.
                Assert.Equal(new[] { "Funeral", "REQUEST HOLIDAY" }, AbsencePaidRepository.Instance.FromCompanyCode(" C1 ").Select(t => t.data.ABP_Name));
                Assert.Equal("Jury", AbsencePaidRepository.Instance.FromCode(1).data.ABP_Name);

                // Only Strike is self-service, so Unauthorised is left out even though both are
                // linked to C1.
                Assert.Equal(new[] { "Strike" }, AbsenceTypesRepository.Instance.FromCompanyCode("C1").Select(t => t.data.ABT_Name));
                Assert.Equal("Unauthorised", AbsenceTypesRepository.Instance.FromCode(1).data.ABT_Name);
                Assert.Equal(new[] { "Flu" }, SickTypesRepository.Instance.FromCompanyCode("C1").Select(t => t.data.SKT_Name));
                // C2 has no sick-type link, so the list is empty rather than null.
                Assert.Empty(SickTypesRepository.Instance.FromCompanyCode("C2"));

                // Sub types are listed for their parent code and sorted by name; Family belongs to
                // parent 2 and is left out.
                Assert.Equal(new[] { "Coroner", "Crown court" }, SubAbsencePaidRepository.Instance.GetListSubAbsencePaidForCode(1).Select(t => t.data.SAP_Name));
                Assert.Equal("Family", SubAbsencePaidRepository.Instance.FromCode(7).data.SAP_Name);
                // Coroner is code 6, so the name counts as taken when checked for code 5.
                Assert.True(SubAbsencePaidRepository.Instance.CheckSubAbsencePaidNameExists(5, "Coroner"));
            }
        }

        /// <summary>
        /// ProcessDate books one period of a day for an employee, writes the absentee record and
        /// returns its id through the out parameter; a period already covered is refused with the
        /// result "0" and id 0.
        /// </summary>
        [Fact]
        public void BookingAnAbsenceWritesItsRecordUnlessTheShiftIsTaken()
        {
            using (var db = new Database())
            {
                // Shift D1 sets the minutes each period is worth: 07:30 for the whole day is 450,
                // 04:00 for the morning is 240 and 03:30 for the afternoon is 210.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code) VALUES (7, 'Ann', 'Lee', 'C1');"
                    + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name, HLT_Paid, HLT_Negative, HLT_ICR) VALUES (1, 'Annual', 'Y', 'Y', 0);"
                    + "INSERT INTO [Absence Types] (ABT_Code, ABT_Name, ABT_AllowNegative) VALUES (4, 'Strike', 'Y');"
                    + "INSERT INTO [Sub Absence Types] (SAT_Code, SAT_ABT_Code, SAT_Name) VALUES (6, 4, 'Picket');"
                    + "INSERT INTO [Sick Paid] (SKP_Code, SKP_Name, SKP_AllowNegative) VALUES (2, 'Flu', 'Y');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_HOL_Total, WKD_HOL_AM, WKD_HOL_PM) VALUES ('D1', 'Day', '1899-12-30 07:30:00', '1899-12-30 04:00:00', '1899-12-30 03:30:00');");

                // A full-day holiday on Day returns a result other than "0" and hands back the new
                // record id.
                Assert.NotEqual("0", AbsenteeProcessDateRepository.Instance.ProcessDate(0, 7, Day, "Holiday", "Annual", 'D', 0, 'S', Day, Day, "Trip", 0, 1, "D1", out int holiday));
                // A sick morning on the same day is refused because the full-day holiday already
                // covers it.
                Assert.Equal("0", AbsenteeProcessDateRepository.Instance.ProcessDate(0, 7, Day, "Sick(Paid)", "Flu", 'M', 0, 'S', Day, Day, "", 0, 1, "D1", out int refused));
                // The next day takes a picket morning and a paid sick afternoon, so both halves
                // are filled without a clash.
                AbsenteeProcessDateRepository.Instance.ProcessDate(0, 7, Day.AddDays(1), "Sub Absent(Unpaid)", "Picket", 'M', 0, 'S', Day, Day, "", 0, 1, "D1", out int strike);
                AbsenteeProcessDateRepository.Instance.ProcessDate(0, 7, Day.AddDays(1), "Sick(Paid)", "Flu", 'A', 0, 'S', Day, Day, "", 0, 1, "D1", out int sick);

                Assert.Equal(0, refused);
                var records = AbsenteeRecordsRepository.Instance.FromClockNumberForDates(7, Day, Day.AddDays(1)).Select(r => r.data);
                // Only the three accepted bookings exist, in booking order; the refused one left
                // no record.
                Assert.Equal(new[] { holiday, strike, sick }, records.Select(r => r.ABR_Id));
                // Tracing the shift: the full-day holiday is 1 day and 450 paid minutes with its
                // note; the sub-absence is stored as type A with parent code 4 and sub code 6, and
                // its 240 morning minutes land in unpaid time; the paid sick afternoon is Sp with
                // 210 paid minutes.
                Assert.Equal(new[] { "H 1/0 D 1 450 0 Trip", "A 4/6 M 0.5 0 240 ", "Sp 2/0 A 0.5 210 0 " },
                    records.Select(r => string.Join(" ", r.ABR_Type, r.ABR_Code + "/" + r.ABR_Code2, r.ABR_Period, r.ABR_Days, r.ABR_Time, r.ABR_Time_Unpaid, r.ABR_Notes)));
                // A paid sick half day is kept against the whole day's absence.
                var status = AbsenteeStatusRepository.Instance.GetAbsenteeStatus(Day.AddDays(1), 7).Single().data;
                // AST_Days adds the two half days to 1, while AST_Time holds only the sick
                // afternoon's 210 paid minutes; the unpaid 240 of the morning is not in it.
                Assert.Equal("1 210 0.5 210", status.AST_Days + " " + status.AST_Time + " " + status.AST_ABR_Days + " " + status.AST_ABR_Time);
            }
        }

        /// <summary>
        /// Absentee records saved straight from DTOs are checked for clashes by period and shift,
        /// listed and summed over ranges, authorised and deleted.
        /// </summary>
        [Fact]
        public void AbsenceRecordsAreCheckedForClashesListedAndAuthorised()
        {
            using (new Database())
            {
                // Saves a holiday record for clock 7 and returns the id the save assigns; the
                // optional request code is stored as given, and the range query filters on it.
                int Add(DateTime date, char period, string shift, int minutes, int? request = null)
                {
                    return new AbsenteeRecordsDTO { ABR_Clock_No = 7, ABR_Shift_Date = date, ABR_Type = "H", ABR_Code = 1, ABR_Period = period, ABR_WKD_Code = shift, ABR_Time = minutes, ABR_Request_Code = request }.Save().ABR_Id;
                }
                // Day has a morning only, the next day a full day from request 1, and three days
                // later a full day on shift N1.
                int morning = Add(Day, 'M', "D1", 240);
                Add(Day.AddDays(1), 'D', "D1", 480, 1);
                Add(Day.AddDays(3), 'D', "N1", 450);

                Assert.True(AbsenteeRecordsRepository.Instance.CheckAbsenteeRecordAlreadyExist(7, Day, 'M'));
                Assert.False(AbsenteeRecordsRepository.Instance.CheckAbsenteeRecordAlreadyExist(7, Day, 'A'));
                // A full-day record clashes with an afternoon, since it covers both halves.
                Assert.True(AbsenteeRecordsRepository.Instance.CheckAbsenteeRecordAlreadyExist(7, Day.AddDays(1), 'A'));
                // With the extra arguments the check is made against shift D2, which holds no
                // record on Day.
                Assert.False(AbsenteeRecordsRepository.Instance.CheckAbsenteeRecordAlreadyExist(7, Day, 'M', true, "D2"));

                // Without a request filter the range keeps days 4 and 7 and leaves out day 5,
                // whose record carries a request code; passing "1" returns only that day.
                Assert.Equal(new[] { 4, 7 }, AbsenteeRecordsRepository.Instance.GetAbsencesForRange(7, Day, Day.AddDays(7)).Select(r => r.data.ABR_Shift_Date.Value.Day));
                Assert.Equal(new[] { 5 }, AbsenteeRecordsRepository.Instance.GetAbsencesForRange(7, Day, Day.AddDays(7), "1").Select(r => r.data.ABR_Shift_Date.Value.Day));
                // Day with a nine o'clock time still matches its record, so only the date part
                // counts in the match.
                Assert.Equal(new[] { 4, 7 }, AbsenteeRecordsRepository.Instance.GetListForMultipleDates(7, new List<DateTime> { Day.AddHours(9), Day.AddDays(3) }).Select(r => r.data.ABR_Shift_Date.Value.Day));
                // 240 + 480 + 450 = 1170 minutes over the week.
                Assert.Equal(1170, AbsenteeRecordsRepository.Instance.GetAbsenceTimeSumForClockNoDateRange(7, Day, Day.AddDays(7)));
                // With shift D1 only the two D1 records count, 240 + 480 = 720; the N1 day's 450
                // is left out.
                Assert.Equal(720, AbsenteeRecordsRepository.Instance.GetHolidayAbsenceMins(7, Day, Day.AddDays(7), "S", "D1"));
                Assert.True(AbsenteeRecordsRepository.Instance.CheckIfAbsenteeExist(7, Day.AddDays(3)));
                // Day, which has only a morning, answers false, while the full day three days on
                // answers true.
                Assert.False(AbsenteeRecordsRepository.Instance.CheckIfAbsenteeExist(7, Day));

                iTimeSettingsHelper.SetiTimeUserName("boss");
                try
                {
                    // Unauthorise, then authorise at the first level; afterwards the first flag
                    // reads blank, the second reads Y, and the user id holds the name set above.
                    AbsenteeRecordsRepository.Instance.UnauthoriseAbsenteeRecords(morning);
                    AbsenteeRecordsRepository.Instance.authoriseAbsenteeRecords(morning, true, false);
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }
                var record = AbsenteeRecordsRepository.Instance.FromKey(morning).data;
                Assert.Equal("/Y/boss", record.ABR_Is_Authorised1 + "/" + record.ABR_Is_Authorised2 + "/" + record.ABR_User_Id);

                // The hour on the date does not stop the N1 record from being deleted, which
                // leaves two records in the week.
                AbsenteeRecordsRepository.Instance.DeleteAbsenteeRecord(7, Day.AddDays(3).AddHours(5), "N1");
                Assert.Equal(2, AbsenteeRecordsRepository.Instance.FromClockNumberForDates(7, Day, Day.AddDays(7)).Count);
            }
        }

        /// <summary>
        /// Two full-day requests are approved into an absentee record or refused into the
        /// refused-holiday table, and each then leaves the request table.
        /// </summary>
        [Fact]
        public void RequestsAreApprovedIntoRecordsOrRefusedIntoTheRefusedHolidays()
        {
            using (var db = new Database())
            {
                // The D1 day totals 08:00, matching the 480 minutes each request asks for.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code) VALUES (7, 'Ann', 'Lee', 'C1');"
                    + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name, HLT_Paid, HLT_Negative, HLT_ICR) VALUES (1, 'Annual', 'Y', 'Y', 0);"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_HOL_Total) VALUES ('D1', 'Day', '1899-12-30 08:00:00');");
                foreach (var date in new[] { Day, Day.AddDays(1) })
                    new AbsenteeRequestDTO { ABQ_Clock_No = 7, ABQ_Shift_Date = date, ABQ_Type = "H", ABQ_Code = 1, ABQ_Code2 = 0, ABQ_Period = 'D', ABQ_Flag = 'S', ABQ_Days = 1, ABQ_Time = 480, ABQ_WKD_Code = "D1", ABQ_Notes = "Trip" }.Save();

                // A full-day request covers the afternoon, so an afternoon request on Day clashes;
                // two days on there is none.
                Assert.True(AbsenteeRequestRepository.Instance.CheckAbsenteeRequestAlreadyExist(7, Day, 'A'));
                Assert.False(AbsenteeRequestRepository.Instance.CheckAbsenteeRequestAlreadyExist(7, Day.AddDays(2), 'A'));
                // The eight o'clock time on the second date is ignored, so both requests match.
                Assert.Equal(2, AbsenteeRequestRepository.Instance.GetListForMultipleDates(7, new List<DateTime> { Day, Day.AddDays(1).AddHours(8) }).Count);

                iTimeSettingsHelper.SetiTimeUserName("boss");
                try
                {
                    // processMenuRequest takes the menu caption as the action and returns true for
                    // both approve and refuse.
                    Assert.True(AbsenteeRecordsRepository.Instance.processMenuRequest("Approve Request", 7, Day, "", "D1"));
                    Assert.True(AbsenteeRecordsRepository.Instance.processMenuRequest("Refuse Request", 7, Day.AddDays(1), "", "D1"));
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }

                // Both requests are gone once acted on.
                Assert.Empty(AbsenteeRequestRepository.Instance.FromClockNumberForDates(7, Day, Day.AddDays(1)));
                var record = AbsenteeRecordsRepository.Instance.FromClockNumberForDates(7, Day, Day.AddDays(1)).Single().data;
                // The one record is the approved day, carrying type, code, period, minutes and
                // note from its request.
                Assert.Equal("4 H 1 D 480 Trip", record.ABR_Shift_Date.Value.Day + " " + record.ABR_Type + " " + record.ABR_Code + " " + record.ABR_Period + " " + record.ABR_Time + " " + record.ABR_Notes);
                var refusal = Refused_HolidayRepository.Instance.GetRefusedHoliday(7, Day.AddDays(1)).Single().data;
                // The refusal reads the holiday name from Holiday Types, records the user set at
                // the time as refuser, and marks itself as not set by the system.
                Assert.Equal("Annual boss 0", refusal.HLT_Name + " " + refusal.RFH_RefusedBy + " " + refusal.RFH_SetBySystem);
            }
        }

        /// <summary>
        /// The holiday year is either fixed by the company's EndOfYear value or counted from each
        /// anniversary of the join date, as the company's HolidayYear setting chooses.
        /// </summary>
        [Fact]
        public void HolidayYearEndsOnTheCompanysYearEndOrRunsFromTheJoinDate()
        {
            using (var db = new Database())
            {
                // C1 runs a fixed year with year end 3103, which reads as 31 March, and C2 counts
                // from the join date with 3112.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code) VALUES (7, 'C1'), (8, 'C2');"
                    + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'EndOfYear', '3103'), ('C1', 'HolidayYear', 'Fixed Year'),"
                    + " ('C2', 'EndOfYear', '3112'), ('C2', 'HolidayYear', 'Run From Join Date');");
                var join = new DateTime(2019, 9, 10);

                // Day falls in May, after the 31 March year end, so the year runs from the 1 April
                // before Day to the 31 March after it.
                var fixedYear = BaseYearValuesRepository.Instance.CalculateFixedYearEx(7, Day).data;
                Assert.Equal(new[] { new DateTime(2026, 4, 1), new DateTime(2027, 3, 31) }, new[] { fixedYear.YearDateBegin, fixedYear.YearDateEnd });
                // With a 10 September join, the year starts on the latest anniversary not after
                // Day, in the previous calendar year, and ends the day before the next one, on 9
                // September.
                var fromJoin = BaseYearValuesRepository.Instance.Calculate(8, join, Day, "HolidayYear").data;
                Assert.Equal(new[] { new DateTime(2025, 9, 10), new DateTime(2026, 9, 9) }, new[] { fromJoin.YearDateBegin, fromJoin.YearDateEnd });
                // A 29 February join has no anniversary in a common year, so the year starts on 28
                // February of Day's year and ends on 27 February, the day before the next 28
                // February.
                var leapJoin = BaseYearValuesRepository.Instance.Calculate(8, new DateTime(2020, 2, 29), Day, "HolidayYear").data;
                Assert.Equal(new[] { new DateTime(2026, 2, 28), new DateTime(2027, 2, 27) }, new[] { leapJoin.YearDateBegin, leapJoin.YearDateEnd });
                // Measured from 28 February of a leap year, the year began on 28 February a year
                // earlier and ends on 28 February, the day before the 29 February anniversary.
                leapJoin = BaseYearValuesRepository.Instance.Calculate(8, new DateTime(2020, 2, 29), new DateTime(2028, 2, 28), "HolidayYear").data;
                Assert.Equal(new[] { new DateTime(2027, 2, 28), new DateTime(2028, 2, 28) }, new[] { leapJoin.YearDateBegin, leapJoin.YearDateEnd });

                // clsYear picks the rule from the employee's company: clock 7 gets C1's fixed
                // year, and once ClockNumber is moved to 8 the same call gives C2's join-date
                // year.
                var year = new iTimeBusinessLayer.Business.SelfService.Absences.clsYear { ShiftDate = Day, EmployeeJoinDate = join, ClockNumber = 7 };
                year.CalculateEx(7, "HolidayYear");
                Assert.Equal(new[] { new DateTime(2026, 4, 1), new DateTime(2027, 3, 31) }, new[] { year.YearDateBegin, year.YearDateEnd });
                year.ClockNumber = 8;
                year.CalculateEx(8, "HolidayYear");
                Assert.Equal(new[] { new DateTime(2025, 9, 10), new DateTime(2026, 9, 9) }, new[] { year.YearDateBegin, year.YearDateEnd });
            }
        }

        /// <summary>
        /// The attendance grid reads one day for a company: booked absences and requests by type
        /// code, half-pay sick states from Absentee Status, and exception counts filtered by the
        /// user's permissions.
        /// </summary>
        [Fact]
        public void AttendanceGridShowsTheDaysBookingsHalfPaySickAndAnomaliesOfTheCompany()
        {
            using (var db = new Database())
            {
                // Clocks 7 and 8 are in C1 and clock 9 in C2; clock 7 has a full-day holiday of
                // type 1, and clock 8 has a paid sick morning of type 3, a holiday request of type
                // 2 for the afternoon, and one exception row with EXC_Raise N.
                db.Execute("INSERT INTO Users (USR_Name, USR_Employees) VALUES ('clerk', 'Y');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code) VALUES (7, 'Ann', 'Lee', 'C1'), (8, 'Bob', 'Ray', 'C1'), (9, 'Cy', 'Fox', 'C2');"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_SeqNo) VALUES (7, " + Sql(Day) + ", 'D1', 1), (8, " + Sql(Day) + ", 'D1', 1), (9, " + Sql(Day) + ", 'D1', 1);"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_WKD_Code, ABR_Type, ABR_Code, ABR_Days, ABR_Period) VALUES"
                    + " (7, " + Sql(Day) + ", 'D1', 'H', 1, 1, 'D'), (8, " + Sql(Day) + ", 'D1', 'Sp', 3, 0.5, 'M');"
                    + "INSERT INTO [Absentee Request] (ABQ_Clock_No, ABQ_Shift_Date, ABQ_Type, ABQ_Code, ABQ_Days, ABQ_Period) VALUES (8, " + Sql(Day) + ", 'H', 2, 0.5, 'A');"
                    + "INSERT INTO [Absentee Status] (AST_Clock_No, AST_Shift_Date, AST_Days, AST_ABR_Days) VALUES (8, " + Sql(Day) + ", 0.5, 0.5), (7, " + Sql(Day) + ", 0.5, 1);"
                    + "INSERT INTO Exceptions (EXC_Code, EXC_EXT_Code, EXC_Clock_No, EXC_Date, EXC_Raise) VALUES"
                    + " (1, '1053', 7, " + Sql(Day) + ", 'Y'), (2, '1001', 7, " + Sql(Day) + ", 'Y'), (3, '1001', 8, " + Sql(Day) + ", 'Y'), (4, '1001', 9, " + Sql(Day) + ", 'Y'), (5, '1001', 8, " + Sql(Day) + ", 'N');");
                iTimeSettingsHelper.SetiTimeUserName("clerk");
                try
                {
                    // Filtering on CMP C1 leaves clock 9 out; the rows are ordered by clock
                    // because the assertion compares them in order.
                    var grid = AttgridloadRepository.Instance.getData(0, Day, "CMP", "C1").OrderBy(r => r.data.EMP_ClockNumber).Select(r => r.data);
                    // Each column holds the type code of that kind of booking, or 0 where there is
                    // none.
                    Assert.Equal(new[] { "7 H1 Sp0 reqH0", "8 H0 Sp3 reqH2" }, grid.Select(r => r.EMP_ClockNumber + " H" + r.Holiday + " Sp" + r.SickPaid + " reqH" + r.reqHoliday));

                    // Status rows give clock 7 0.5 days against 1 absence day and clock 8 0.5
                    // against 0.5; these read 2 and 1, and clock 9, with no status row, reads 0.
                    Assert.Equal(new[] { 2, 1, 0 }, new[] { 7, 8, 9 }.Select(clockNo => AttgridloadRepository.Instance.HalfPaySickType(clockNo, Day)));
                    // Holiday cover counts the day's holidays for a shift date carrying a time of day.
                    Assert.Equal(new[] { 7 }, HolidayRepository.Instance.GetHolidayDataMS(Day.AddHours(9), "CMP", "C1").Select(a => a.data.EMP_ClockNumber));
                    // The first argument picks which anomalies are counted: mode 0 finds 1 and
                    // mode 1 finds 2 for C1 on Day, and the trailing true brings mode 1 down to 1.
                    Assert.Equal(new[] { 1, 2, 1 }, new[] { AttgridloadRepository.Instance.getCountAnomalies(0, Day, "C1", "", ""),
                        AttgridloadRepository.Instance.getCountAnomalies(1, Day, "C1", "", ""), AttgridloadRepository.Instance.getCountAnomalies(1, Day, "C1", "", "", true) });
                    // A user who may see only Bob counts only his anomalies.
                    db.Execute("INSERT INTO Users (USR_Name, USR_Employees) VALUES ('viewer', 'N'); INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES ('viewer', 'EMP', '8');");
                    iTimeSettingsHelper.SetiTimeUserName("viewer");
                    // Only clock 8 is visible to this user, and the count drops to 1.
                    Assert.Equal(1, AttgridloadRepository.Instance.getCountAnomalies(1, Day, "C1", "", ""));
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }

                // The ICR aggregates run after the user is cleared and still return only C1's
                // clocks, each with its shift code and holiday type code.
                var aggregates = AttgridloadRepository.Instance.ICR_GetAggregates(Day, "C1", "", "").Select(a => a.data);
                Assert.Equal(new[] { "7 D1 H1", "8 D1 H0" }, aggregates.Select(a => a.EMP_ClockNumber + " " + a.SHR_WKD_Code + " H" + a.Holiday));
            }
        }
    }
}
