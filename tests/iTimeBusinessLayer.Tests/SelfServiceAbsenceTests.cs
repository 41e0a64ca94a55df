/*
 * Drives self-service absences end to end against seeded tables. A booking goes through
 * ProcessRequestedAbsences and is checked against the employee's lock date. Requests and cleared
 * absences are withdrawn through ProcessRequestCancellations and ProcessAbsenceClearance. The HSA
 * summary is read and combined through HsaSummaryRepository. Each test seeds rows with raw SQL
 * inside a Database block, calls the business entry point, then reads the repositories back to see
 * what was written or removed. The shared Employee script gives clock 7 a one-day rota, fixed
 * calendar years and two holiday types, and every date is built around Day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Calendar;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Absences;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Self-service absences: booking against the lock date, cancelling requests and the HSA summary.</summary>
    public class SelfServiceAbsenceTests
    {
        /// <summary>
        /// Monday 4 May 2026. It is the lock date in the first test and the request date in the
        /// cancellation test, so Day minus one, Day and Day plus one fall on each side of it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 5, 4);

        [Fact]
        public void BookingIsRefusedOnAndBeforeTheLockDate()
        {
            using (var db = new Database())
            {
                // Clock 7 belongs to company C1 and rule set 3, and the Locker row sets its lock
                // date to Day. Linking holiday type 1 to C1 makes H code 1 bookable, so only the
                // lock date can refuse a day.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_SS_RuleSet) VALUES (7, 'C1', 3);"
                    + "INSERT INTO Locker (LOK_ClockNo, LOK_DATE) VALUES (7, '2026-05-04 00:00:00');"
                    + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name) VALUES (1, 'Annual');"
                    + "INSERT INTO Link_CMP2HLT (LC2HLT_CMP_Code, LC2HLT_HLT_Code) VALUES ('C1', 1);");
                var booking = new BookingEvent();
                // Three whole-day requests in date order, which is also the order the per-event
                // messages are compared in below.
                foreach (var date in new[] { Day.AddDays(-1), Day, Day.AddDays(1) })
                    booking.Events.Add(new EventRequest(date) { AType = "H", ACode = 1, SelectedPeriod = "D" });

                // Runs the whole booking for clock 7. The result carries an overall Response plus
                // the events, each with its own ReturnMessages.
                var result = ProcessRequestedAbsences.Instance.ProcessRequestedAbsence(7, booking);

                Assert.Equal("Failed", result.Response);
                // The lock day itself is refused as well as the day before: the first two events
                // carry the same message and the third carries none, yet the whole booking still
                // reports Failed.
                Assert.Equal(new[] { "You cannot book before 04/05/2026", "You cannot book before 04/05/2026", "" }, result.Events.Select(e => string.Join("; ", e.ReturnMessages)));
                // One refused event leaves nothing stored, not even the day after the lock that
                // raised no message.
                Assert.Empty(AbsenteeRequestRepository.Instance.FromClockNumberForDates(7, Day.AddDays(-1), Day.AddDays(1)));

                // An unknown clock number is answered through Response alone; the booking here is
                // empty, so no event is involved.
                var unknown = ProcessRequestedAbsences.Instance.ProcessRequestedAbsence(999, new BookingEvent());
                Assert.Equal("Employee for Clocknumber: 999 has not been found.", unknown.Response);
            }
        }

        /// <summary>
        /// Shared seed for the last two tests. Clock 7 has 20 annual days plus 2 carried over, 5
        /// days of the second entitlement and 10 sick-paid days. Every year setting is Fixed Year
        /// ending 31/12. Rota R1 is a one-day cycle whose only day is shift D1, 09:00 to 17:00 with
        /// 8 contracted hours. Holiday type 1 is self-service and type 2 is not.
        /// </summary>
        private const string Employee = "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code, EMP_SS_RuleSet, EMP_Join_Date, EMP_Email,"
            + " EMP_HOL_Entitled1, EMP_HOL_Carried1, EMP_HOL_Entitled2, EMP_SKP_Entitled) VALUES (7, 'Ann', 'Lee', 'C1', 'R1', 3, '2020-01-06 00:00:00', 'ann@example.com', 20, 2, 5, 10);"
            + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'EndOfYear', '3112'), ('C1', 'HolidayYear', 'Fixed Year'), ('C1', 'SickYear', 'Fixed Year'), ('C1', 'AbsenceYear', 'Fixed Year');"
            + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-01-05 00:00:00', 1);"
            + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R1', 1, 'D1');"
            + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish, WKD_Contracted_Hours) VALUES ('D1', 'Day', '1899-12-30 09:00:00', '1899-12-30 17:00:00', '1899-12-30 08:00:00');"
            + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name, HLT_SelfService) VALUES (1, 'Annual', 1), (2, 'Lieu', 0);"
            + "INSERT INTO Link_CMP2HLT (LC2HLT_CMP_Code, LC2HLT_HLT_Code) VALUES ('C1', 1), ('C1', 2);";

        [Fact]
        public void CancellingWithdrawsTheRequestsItsShiftAndTheClearance()
        {
            using (var db = new Database())
            {
                // Day gets a D1 shift record so the cancellation has a shift row to remove.
                db.Execute(Employee + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_SeqNo) VALUES (7, '2026-05-04 00:00:00', 'D1', 1);");
                // Saves a whole-day H/1 request on Day for the given clock and returns its new
                // ABQ_Id. ABQ_Time 480 matches D1's 8 contracted hours expressed in minutes.
                int Request(int clockNo)
                {
                    return new AbsenteeRequestDTO { ABQ_Clock_No = clockNo, ABQ_Shift_Date = Day, ABQ_Type = "H", ABQ_Code = 1, ABQ_Code2 = 0, ABQ_Period = 'D', ABQ_Flag = 'S', ABQ_Days = 1, ABQ_Time = 480, ABQ_WKD_Code = "D1" }.Save().ABQ_Id;
                }
                // mine belongs to clock 7 and other to clock 8, so the cancellation below mixes a
                // request the caller owns with one it does not.
                int mine = Request(7), other = Request(8);
                // A REQ daily note linked to mine, in contrast with the fresh request made later
                // without one.
                Daily_NotesRepository.Instance.CreateDailyNotes(7, Day, "D1", "REQ", "H", mine, "Self Service", "Trip");
                // An absence a week after Day with ABR_Request_Code set; cancelling its clearance
                // is expected to reset that code to null.
                int clearance = new AbsenteeRecordsDTO { ABR_Clock_No = 7, ABR_Shift_Date = Day.AddDays(7), ABR_Type = "H", ABR_Code = 1, ABR_Period = 'D', ABR_Days = 1, ABR_Request_Code = 1 }.Save().ABR_Id;

                // The first list holds requests to withdraw for clock 7 and the second holds
                // clearance requests to cancel. other cannot be withdrawn here because it belongs
                // to clock 8.
                var result = ProcessRequestCancellations.ProcessRequestCancellation(7,
                    new List<CancellationRequest> { new CancellationRequest { AbsenteeId = mine, RequestDate = Day }, new CancellationRequest { AbsenteeId = other, RequestDate = Day } },
                    new List<CancellationRequest> { new CancellationRequest { AbsenteeId = clearance, RequestDate = Day.AddDays(7) } });

                // One failed entry is enough to turn the response into the dates warning, while
                // the valid entries still go through.
                Assert.Equal("There was a problem with some dates.", result.Response);
                Assert.True(result.ErrorsWithDates);
                // Clock 8's request survives untouched.
                Assert.Equal(new[] { other }, AbsenteeRequestRepository.Instance.GetListForMultipleDates(8, new List<DateTime> { Day }).Select(r => r.data.ABQ_Id));
                // For mine, the request and the Day shift record are removed. The clearance code
                // is nulled and a refused-holiday row flagged as set by the system is written for
                // Day. Both dates, 4 and 11 May, reach the display list, and one new self-service
                // message is counted for clock 7.
                Assert.Empty(AbsenteeRequestRepository.Instance.FromClockNumberForDates(7, Day, Day));
                Assert.Empty(Shift_RecordsRepository.Instance.GetShiftRecords(7, Day, Day));
                Assert.Null(AbsenteeRecordsRepository.Instance.FromKey(clearance).data.ABR_Request_Code);
                Assert.Equal(1, Refused_HolidayRepository.Instance.GetRefusedHoliday(7, Day).Single().data.RFH_SetBySystem);
                Assert.Equal(new[] { 4, 11 }, result.DisplayList.Select(d => d.Date.Day));
                Assert.Equal(1, SS_MessageRepository.Instance.GetNewMessageCount(7));

                // A request booked again without a note is withdrawn; a second submission of the cancelled one is flagged.
                db.Execute("INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_SeqNo) VALUES (7, '2026-05-04 00:00:00', 'D1', 1);");
                // The fresh request is created inline, so its id is only known to this call; mine
                // is submitted a second time after it was already cancelled.
                var again = ProcessRequestCancellations.ProcessRequestCancellation(7, new List<CancellationRequest> { new CancellationRequest { AbsenteeId = Request(7), RequestDate = Day }, new CancellationRequest { AbsenteeId = mine, RequestDate = Day } }, new List<CancellationRequest>());
                Assert.Equal("There was a problem with some dates.", again.Response);
                // With the fresh request withdrawn, clock 7 has no request left on Day.
                Assert.Empty(AbsenteeRequestRepository.Instance.FromClockNumberForDates(7, Day, Day));

                // Clearing two absences shows each date once; an absence already cleared is flagged.
                int second = new AbsenteeRecordsDTO { ABR_Clock_No = 7, ABR_Shift_Date = Day.AddDays(8), ABR_Type = "H", ABR_Code = 1, ABR_Period = 'D', ABR_Days = 1 }.Save().ABR_Id;
                // second is listed twice. The duplicate produces the dates warning, while each
                // distinct absence is still cleared.
                var cleared = ProcessAbsenceClearance.ProcessClearanceRequest(new SessionEmployee(7), new List<CancellationRequest> { new CancellationRequest { AbsenteeId = clearance, RequestDate = Day.AddDays(7) },
                    new CancellationRequest { AbsenteeId = second, RequestDate = Day.AddDays(8) }, new CancellationRequest { AbsenteeId = second, RequestDate = Day.AddDays(8) } });
                Assert.Equal("There was a problem with some dates.", cleared.Response);
                // Dates come back as 11 and 12 May, with the duplicate adding no second entry.
                Assert.Equal(new[] { 11, 12 }, cleared.DisplayList.Select(d => d.Date.Day));
                // Both absence records, seven and eight days after Day, are gone.
                Assert.Empty(AbsenteeRecordsRepository.Instance.FromClockNumberForDates(7, Day, Day.AddDays(8)));
            }
        }

        [Fact]
        public void HsaSummaryShowsEachHolidayTypeThenSickAndAbsenceTotals()
        {
            using (var db = new Database())
            {
                // Absence records: 2 Feb is taken, 1 Jun is a half day ('M', 0.5) after Day so it
                // counts as booked, 1 Jun 2025 lies outside the 2026 fixed year, and 3 Mar is a
                // sick-paid day of code 5. A request for holiday code 2 falls on 1 Jul. Sick code
                // 5 allows negative balances.
                db.Execute(Employee + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_Type, ABR_Code, ABR_Period, ABR_Days) VALUES"
                    + " (7, '2026-02-02 00:00:00', 'H', 1, 'D', 1), (7, '2026-06-01 00:00:00', 'H', 1, 'M', 0.5), (7, '2025-06-01 00:00:00', 'H', 1, 'D', 1), (7, '2026-03-03 00:00:00', 'Sp', 5, 'D', 1);"
                    + "INSERT INTO [Absentee Request] (ABQ_Clock_No, ABQ_Shift_Date, ABQ_Type, ABQ_Code, ABQ_Period, ABQ_Days) VALUES (7, '2026-07-01 00:00:00', 'H', 2, 'D', 1);"
                    + "INSERT INTO [Sick Paid] (SKP_Code, SKP_Name, SKP_AllowNegative) VALUES (5, 'Flu', 'Y');"
                    + "INSERT INTO Link_CMP2SKP (LC2SKP_CMP_Code, LC2SKP_SKP_Code) VALUES ('C1', 5);");
                var employee = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(7);

                var summary = HsaSummaryRepository.Instance.GetHsaSummaryRecords(employee, Day);
                // Worked rows. Annual is 20+2=22, taken 1, booked 0.5, remaining 22-1-0.5=20.5.
                // Lieu is 5 and its 1-day request is not deducted, so remaining stays 5. Sick Paid
                // is 10 less the 3 Mar day, giving 9, with AllowNegative true from 'Y'. Sick
                // Unpaid has nothing and is listed anyway.
                Assert.Equal(new[] { "H Annual 22 1 0.5 0 20.5", "H Lieu 5 0 0 1 5", "SP Sick Paid 10 1 0 0 9 True", "S Sick Unpaid 0 0 0 0 0 False" },
                    summary.Take(4).Select(h => string.Join(" ", h.TypeCode, h.DisplayDescription, h.Entitlement + h.CarriedOver, h.Taken, h.Booked, h.Requested, h.Remaining) + (h.TypeCode == "H" ? "" : " " + h.AllowNegative)));

                // The last combined row folds the holiday types together. Entitlement is 20+5=25
                // without the carry-over, remaining is 20.5+5=25.5, and requested is 1 from the
                // Lieu request.
                var combined = HsaSummaryRepository.Instance.CombineHSAEntitlements(summary).Last();
                Assert.Equal("H 25 25.5 1", combined.TypeCode + " " + combined.Entitlement + " " + combined.Remaining + " " + combined.Requested);

                // The calendar shows only the holiday types the rule set lets the employee request, and the company's sick limit.
                db.Execute("INSERT INTO SS_Rules (SRS_SSR_Id, SRS_Flag, SRS_Value) VALUES (3, 'HolReqType', '1');"
                    + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'SickLimit', '8');");
                // Annual's calendar entitlement is 20, without the 2 carried over. Sick Paid shows
                // the company SickLimit of 8 instead of the employee's 10. Lieu is dropped because
                // rule set 3 lists only type 1.
                var calendar = HsaSummaryRepository.Instance.GetSummaryRecordsForCalendar(employee, Admin_CompanyRepository.Instance.GetMainRulesForCompany("C1"), Day, 3, SS_RulesRepository.Instance.GetRuleset(3));
                Assert.Equal(new[] { "H Annual 20", "SP Sick Paid 8" }, calendar.Take(2).Select(h => h.TypeCode + " " + h.DisplayDescription + " " + h.Entitlement));

                // A record or request with no days is still listed.
                db.Execute("INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_Type, ABR_Code, ABR_Period) VALUES (7, '2026-08-03 00:00:00', 'H', 1, 'D');"
                    + "INSERT INTO [Absentee Request] (ABQ_Clock_No, ABQ_Shift_Date, ABQ_Type, ABQ_Code, ABQ_Period) VALUES (7, '2026-08-04 00:00:00', 'H', 1, 'D');");
                // The 3 Aug record and the 4 Aug request carry no day count. Each still yields a
                // display entry whose times come from shift D1, 09:00 to 17:00, on its own date.
                var august = new DateTime(2026, 8, 3);
                var listed = AbsenteeDisplay.GenerateFromAbsenteeRecords(AbsenteeRecordsRepository.Instance.FromClockNumberForDates(7, august, august), "C1")
                    .Concat(AbsenteeDisplay.GenerateFromAbsenteeRequests(AbsenteeRequestRepository.Instance.FromClockNumberForDates(7, august.AddDays(1), august.AddDays(1)), "C1"));
                Assert.Equal(new[] { "03 Annual 09:00 17:00", "04 Annual 09:00 17:00" }, listed.Select(a => a.StartDate.ToString("dd ") + a.Detail + a.StartDate.ToString(" HH:mm") + a.FinishDate.ToString(" HH:mm")));
            }
        }
    }
}
