/*
 * Exercises the self-service business and repository layers with xUnit facts. Each fact opens a
 * Database in a using block and seeds its rows, either as raw SQL through Execute or by saving
 * DTOs. It then calls repository singletons or business classes and asserts on what comes back.
 * Most assertions project several fields of each row into one string, so a single Assert.Equal
 * checks the values, the row count and the order together. Expected dates such as 01/06/2026 are
 * day first, so those assertions depend on the date format the code produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Calendar;
using iTimeBusinessLayer.Business.SelfService.Information;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService.Information;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Self-service: messages, the calendar, rotas, information and the rules.</summary>
    public class SelfServiceTests
    {
        /// <summary>
        /// Deleting a message needs the matching recipient clock number: any other clock number
        /// affects no rows and leaves the message counted as new.
        /// </summary>
        [Fact]
        public void DeletingAMessageArchivesItForItsRecipientOnly()
        {
            using (new Database())
            {
                // Both messages go to clock number 7, so the new-message count for 7 starts at 2.
                SS_MessageRepository.Instance.InsertSSMessageEntry("manager", 7, "Rota", "New rota", DateTime.Now, "Y");
                SS_MessageRepository.Instance.InsertSSMessageEntry("manager", 7, "Pay", "Payslip", DateTime.Now, "Y");
                Assert.Equal(2, SS_MessageRepository.Instance.GetNewMessageCount(7));
                // The id is read back through a custom WHERE clause on the subject. Single makes
                // the fact fail if the subject is not unique.
                int id = DataLayer.GetDataLayer.GetObjectList<SS_MessageDTO>(customSQLString: "WHERE SSM_Subject = 'Rota'").Single().SSM_Id;

                // Clock number 8 is not the recipient, so Delete reports 0 affected rows and the
                // message stays.
                Assert.Equal(0, SS_MessageRepository.Instance.Delete(id, 8));
                Assert.Equal(1, SS_MessageRepository.Instance.Delete(id, 7));
                // After the recipient deletes it, only the Pay message still counts as new.
                Assert.Equal(1, SS_MessageRepository.Instance.GetNewMessageCount(7));
            }
        }

        [Fact]
        public void MessagesAreSearchedPagedReadAndQueuedAsEmails()
        {
            using (var db = new Database())
            {
                // A user and an employee are seeded so that the Author column can resolve to full
                // names: boss becomes Pat Boss and clock number 8 becomes Bob Ray.
                db.Execute("INSERT INTO Users (USR_Name, USR_Full_Name) VALUES ('boss', 'Pat Boss');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname) VALUES (8, 'Bob', 'Ray');");
                // The first message has a user-name author and no sender clock number. The others
                // give 8 as their second argument, which is why their Author shows as Bob Ray.
                new SS_Message(7, null, "Rota", "New rota") { data = { SSM_Author_UserName = "boss", SSM_Created = new DateTime(2026, 6, 1) } }.CreateAsEmail();
                new SS_Message(7, 8, "Swap", "Swap please") { data = { SSM_Created = new DateTime(2026, 6, 2) } }.CreateAsEmail();
                // SaveRecord stores the message without queueing it as an email. Only the two
                // messages made with CreateAsEmail come back from GetUnsentEmails below.
                new SS_Message(7, 8, "Rota query", "About the rota") { data = { SSM_Created = new DateTime(2026, 6, 3) } }.SaveRecord();
                // This message goes to clock number 9, so every query for recipient 7 leaves it
                // out.
                new SS_Message(9, 8, "Other", "Not for 7") { data = { SSM_Created = new DateTime(2026, 6, 4) } }.SaveRecord();
                var messages = DataListMessageRepository.Instance;
                var columns = new List<string> { "SSM_Subject", "Author" };

                // Searching for rota matches Rota and Rota query but not Swap. With no sort given,
                // they come newest first (3 June, then 1 June), each with its resolved author.
                Assert.Equal(new[] { "Rota query Bob Ray", "Rota Pat Boss" }, messages.GetMessagesForDataList(7, "rota", columns, null, 0, 10).Select(m => m.data.SSM_Subject + " " + m.data.Author));
                // Sorted by subject ascending, the rows run Rota, Rota query, Swap. The paging
                // arguments 2 and 2 then return only the third row.
                Assert.Equal(new[] { "Swap" }, messages.GetMessagesForDataList(7, "", columns, new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("SSM_Subject", "ASC") }, 2, 2).Select(m => m.data.SSM_Subject));
                // The search for Ray matches through the Author column and hits the two messages
                // from clock number 8. A null search with null columns counts all three of
                // recipient 7's messages.
                Assert.Equal(new[] { 2, 3 }, new[] { messages.GetRecordCount(7, "Ray", columns), messages.GetRecordCount(7, null, null) });
                var body = messages.GetMessageBody(DataLayer.GetDataLayer.GetObjectList<SS_MessageDTO>(customSQLString: "WHERE SSM_Subject = 'Swap'").Single().SSM_Id, 7);
                Assert.Equal("Swap please", body.data.SSM_Body);
                // The body is fetched by id together with the recipient, so the same id asked for
                // by clock number 9 gives null.
                Assert.Null(messages.GetMessageBody(body.data.SSM_Id, 9));

                // Unread messages come newest first, cut to the requested count: of the three, the
                // two newest are Rota query (3 June) and Swap (2 June).
                Assert.Equal(new[] { "Rota query", "Swap" }, messages.GetNewMessages(7, 2).Select(m => m.data.SSM_Subject));
                // Marks the newest unread message (Rota query) as read, which drops it from the
                // next query.
                messages.GetNewMessages(7, 1).Single().SetAsRead();
                Assert.Equal(new[] { "Swap", "Rota" }, messages.GetNewMessages(7, 5).Select(m => m.data.SSM_Subject));
                // The unsent-email order is not asserted here, so the subjects are sorted before
                // comparing.
                Assert.Equal(new[] { "Rota", "Swap" }, SS_MessageRepository.Instance.GetUnsentEmails().Select(m => m.data.SSM_Subject).OrderBy(x => x));
            }
        }

        [Fact]
        public void ArchivedMessagesAreLeftOutAndTheRestListedForDisplay()
        {
            using (var db = new Database())
            {
                // Message 1 is open for clock number 7, message 2 is archived for 7, and message 3
                // belongs to clock number 9.
                db.Execute("INSERT INTO SS_Message (SSM_Id, SSM_Recipient_ClockNumber, SSM_Subject, SSM_Created, SSM_Read, SSM_Archived) VALUES"
                    + " (1, 7, 'Pay rise', '2026-05-01 09:00:00', 'N', 'N'), (2, 7, 'Pay slip', '2026-05-04 09:00:00', 'N', 'Y'), (3, 9, 'Pay rise', '2026-05-05 09:00:00', 'N', 'N');");
                var messages = DataListMessageRepository.Instance;

                // The archived message 2 is left out of the new messages even though it is unread.
                Assert.Equal(new[] { 1 }, messages.GetNewMessages(7, 5).Select(m => m.data.SSM_Id));
                // An empty search counts only recipient 7's unarchived message.
                Assert.Equal(1, messages.GetRecordCount(7, "", new List<string> { "SSM_Subject" }));
                // An archived message yields no body, even for its own recipient.
                Assert.Null(messages.GetMessageBody(2, 7));
                // GetListForDisplay takes a WHERE clause with a named parameter bound through
                // DataParameter, plus an ORDER BY text. Here it picks out only message 3, for
                // clock number 9.
                Assert.Equal(new[] { 3 }, messages.GetListForDisplay("WHERE SSM_Recipient_ClockNumber = @clockNo", "SSM_Id DESC", false, new DataParameter("clockNo", 9))
                    .Select(m => m.data.SSM_Id));
            }
        }

        [Fact]
        public void TheCalendarShowsShiftsRequestsBlackoutsAndShiftSwapsDayByDay()
        {
            using (var db = new Database())
            {
                // The dates are offsets from today, so the range always lies in the future
                // whenever the fact runs.
                DateTime day = DateTime.Today.AddDays(2);
                // Rota R1 has one day, with shift E, so every date in the range schedules the
                // Early shift. Rule set 1 allows full-day holiday requests only, and the company
                // uses fixed years ending 31 December.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code, EMP_SS_Employee, EMP_SS_RuleSet) VALUES (7, 'Ann', 'Lee', 'C1', 'R1', 'Y', 1);"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-01-05 00:00:00', 1);"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R1', 1, 'E');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish, WKD_Contracted_Mins) VALUES ('E', 'Early', '1899-12-30 06:00:00', '1899-12-30 14:00:00', 480);"
                    + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name, HLT_Colour) VALUES (1, 'Annual', '255');"
                    + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'EndOfYear', '3112'), ('C1', 'HolidayYear', 'Fixed'), ('C1', 'SickYear', 'Fixed'), ('C1', 'AbsenceYear', 'Fixed');"
                    + "INSERT INTO SS_Rules (SRS_SSR_Id, SRS_Flag, SRS_Value) VALUES (1, 'HolReqLen', 'FullDaysOnly'), (1, 'ShCovICR', '0');");
                // This blackout covers day+1 and day+2 with AllDaysInPeriod 0. Per the assertions,
                // day+1 shows the requested holiday and no blackout flag.
                new SS_ExceptionPeriodsDTO(1, false, "Blackout") { SSE_From_Date = day.AddDays(1), SSE_To_Date = day.AddDays(2), SSE_AllDaysInPeriod = 0 }.Save();
                // This single-day blackout on day+2, with AllDaysInPeriod 2, is the one that
                // leaves day+2 flagged holiday-blackout.
                new SS_ExceptionPeriodsDTO(1, false, "Blackout") { SSE_From_Date = day.AddDays(2), SSE_To_Date = day.AddDays(2), SSE_AllDaysInPeriod = 2 }.Save();
                // A shift-swap exception on day itself, with zero notice days. It shows as
                // swap-blackout on the first date.
                new SS_ExceptionPeriodsDTO(1, false, "ShiftSwap") { SSE_From_Date = day, SSE_To_Date = day, SSE_Max_NoticeDays = 0 }.Save();
                // A one-day holiday request for day+1, type H and code 1 (Annual). On the calendar
                // it replaces the shift description with the request text and colour.
                new AbsenteeRequestDTO { ABQ_Clock_No = 7, ABQ_Shift_Date = day.AddDays(1), ABQ_Type = "H", ABQ_Code = 1, ABQ_Period = 'D', ABQ_Days = 1 }.Save();
                var swap = new ShiftSwapRequest(7, day, false, 1, 1, "cover");
                swap.SaveRecord();
                // A history entry of Waiting on the swap request is what marks the first date as
                // having a swap waiting.
                new ShiftSwapRequestsHistory(swap.data.SWR_ID, "Waiting", "").SaveRecord();

                // Asks for the calendar of clock number 7 from day to day+2 inclusive.
                var shown = DisplayCalendarRequests.Instance.DisplayCalendarRequest(new DisplayRequest(7, day, day.AddDays(2)));

                // A null Response means the request succeeded. Failures come back as text in
                // Response, as shown below.
                Assert.Null(shown.Response);
                // Each date is flattened into description, back colour and concatenated absence
                // types, plus a word for each set flag. The empty absence types give the double
                // space on the shift days, and the requested day lists D, M and A.
                Assert.Equal(new[] { "E #BBFFBB  swap-blackout swap-waiting", "Requested Holiday(Annual) #ff8080 DMA", "E #BBFFBB  holiday-blackout" }, shown.DisplayList.Select(d =>
                    string.Join(" ", d.Description, d.BackColour, string.Concat(d.AbsenceTypes)) + (d.HolidayBlackout ? " holiday-blackout" : "") + (d.ShiftSwapBlackout ? " swap-blackout" : "") + (d.HasShiftSwapWaiting ? " swap-waiting" : "")));
                // Exactly one display entry comes back per date, in date order.
                Assert.Equal(new[] { day, day.AddDays(1), day.AddDays(2) }, shown.DisplayList.Select(d => d.Date));
                // Holiday and shift swap are enabled for this employee and paid sickness is not.
                Assert.Equal(new[] { true, false, true }, new[] { shown.HolidayEnabled, shown.SicknessPaidEnabled, shown.ShiftSwapEnabled });
                // An unknown clock number gives a failure message in Response instead of throwing.
                Assert.Equal("Failed due to: The Employee for Clocknumber: 9 has not been found!", DisplayCalendarRequests.Instance.DisplayCalendarRequest(new DisplayRequest(9, day, day)).Response);
                var events = Repository.SelfService.Calendar.EventRequestRepository.Instance;
                // AP is accepted as an absence type and lower-case h is not. A period of cf with
                // surrounding spaces is accepted and Z is not.
                Assert.Equal(new[] { true, false, true, false }, new[] { events.ValidateAbsenceType("AP"), events.ValidateAbsenceType("h"), events.ValidateSelectedPeriod(" cf "), events.ValidateSelectedPeriod("Z") });
            }
        }

        [Fact]
        public void TheDayIsScheduledOnceFromTheRotaAndAChangedDayShowsAsRescheduled()
        {
            using (var db = new Database())
            {
                DateTime day = new DateTime(2026, 6, 1);
                // R1 day 1 carries two shifts, E with sequence 1 and L with sequence 2, in
                // Working_Day_Shifts. A rota change moves clock number 7 to R2, whose only shift
                // is N, from 2 June.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_ROT_Code) VALUES (7, 'C1', 'R1');"
                    + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-01-05 00:00:00', 1), ('R2', '2026-01-05 00:00:00', 1);"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R1', 1, 'E'), ('R2', 1, 'N');"
                    + "INSERT INTO Working_Day_Shifts (WDS_WRD_ROT_Code, WDS_WRD_No, WDS_WKD_Code, WDS_SeqNo) VALUES ('R1', 1, 'E', 1), ('R1', 1, 'L', 2);"
                    + "INSERT INTO [Rota Change] (EMP_Clocknumber, ROT_Code, StartDate) VALUES (7, 'R2', '2026-06-02 00:00:00');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish) VALUES ('E', 'Early', '1899-12-30 06:00:00', '1899-12-30 14:00:00'),"
                    + " ('L', 'Late', '1899-12-30 14:00:00', '1899-12-30 22:00:00'), ('N', 'Night', '1899-12-30 22:00:00', '1899-12-30 06:00:00');");
                var shifts = EmployeeShiftsRepository.Instance;

                // Before anything is stored, 1 June yields E and L from the rota and 2 June yields
                // N, because the rota change takes over from that date. All three carry the 3-ROT
                // source.
                Assert.Equal(new[] { "1 E 3-ROT", "1 L 3-ROT", "2 N 3-ROT" }, shifts.ForClockNumberBetweenDates(7, day, day.AddDays(1)).Select(s => s.data.ShiftDate.Day + " " + s.data.Shift_Code + " " + s.data.Source));
                // Called twice on purpose: the next assertion shows that the second call adds no
                // duplicate shift records.
                shifts.CheckEmployeeShiftSet(7, day);
                shifts.CheckEmployeeShiftSet(7, day);

                // The shift records are sorted here, so the assertion does not depend on the order
                // the repository returns them in.
                Assert.Equal(new[] { "E 1", "L 2" }, Shift_RecordsRepository.Instance.GetShiftRecords(7, day, day).Select(s => s.data.SHR_WKD_Code + " " + s.data.SHR_SeqNo).OrderBy(s => s));
                // The daily scheduled record takes E, the shift with sequence 1.
                Assert.Equal("E", DailyRecordsRepository.Instance.GetDailyScheduled(7, day).data.DYR_WKD_Code);
                // Once the day is set, the same query reads from the stored shift records, shown
                // by the 1-SHR source, and no longer from the rota.
                Assert.Equal(new[] { "1 E 1-SHR", "1 L 1-SHR" }, shifts.ForClockNumberBetweenDates(7, day, day).Select(s => s.data.ShiftDate.Day + " " + s.data.Shift_Code + " " + s.data.Source));
                // The two-day range still gives a single row, flagged 0, not rescheduled.
                Assert.Equal(new[] { 0 }, shifts.ForClockNumberBetweenDates_GetEmployeeRescheduled(7, day, day.AddDays(1)).Select(r => r.data.Was_Rescheduled));

                // Removing one stored shift makes the day differ from its rota.
                Shift_RecordsRepository.Instance.DeleteShiftScheduled(7, day, "L");
                // With L's shift record deleted, the day now shows as rescheduled.
                Assert.Equal(new[] { 1 }, shifts.ForClockNumberBetweenDates_GetEmployeeRescheduled(7, day, day).Select(r => r.data.Was_Rescheduled));
                // This query still lists both E and L for the day after L's record is gone.
                Assert.Equal(new[] { "E", "L" }, shifts.ForClockNumberShiftBetweenDates(7, day, day).Select(s => s.data.Shift_Code));
            }
        }

        [Fact]
        public void InformationGathersTheShiftsExceptionalItemsOvertimeAndClockingsOfTheRange()
        {
            using (var db = new Database())
            {
                // Seeds two shifts on 1 June (E 06:00–14:00, 480 minutes; L 15:00–22:30, 450
                // minutes) and an empty E shift on 9 June. It also seeds exceptional records on 2
                // and 9 June, one overtime record, one holiday and two clockings.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_ROT_Code, EMP_SS_RuleSet) VALUES (7, 'C1', 'R1', 1);"
                    + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'EndOfYear', '3112'), ('C1', 'HolidayYear', 'Fixed'), ('C1', 'SickYear', 'Fixed'), ('C1', 'AbsenceYear', 'Fixed');"
                    + "INSERT INTO [Working Days] (WKD_Code, WKD_Name) VALUES ('E', 'Early'), ('L', 'Late');"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code, SHR_SeqNo, SHR_Start_Date, SHR_Start_Time, SHR_Finish_Date, SHR_Finish_Time, SHR_Minutes) VALUES"
                    + " (7, '2026-06-01 00:00:00', 'E', 1, '2026-06-01 00:00:00', '1901-01-01 06:00:00', '2026-06-01 00:00:00', '1901-01-01 14:00:00', 480),"
                    + " (7, '2026-06-01 00:00:00', 'L', 2, '2026-06-01 00:00:00', '1901-01-01 15:00:00', '2026-06-01 00:00:00', '1901-01-01 22:30:00', 450),"
                    + " (7, '2026-06-09 00:00:00', 'E', 1, NULL, NULL, NULL, NULL, 0);"
                    + "INSERT INTO [Cost Centres] (CC_Code, CC_Name) VALUES ('CC1', 'Stores');"
                    + "INSERT INTO [EXCEPTIONAL ITEMS TYPES] (EXI_Code, EXI_Name) VALUES (3, 'Call out');"
                    + "INSERT INTO [EXCEPTIONAL RECORDS] (EXR_ID, EXR_Clock_No, EXR_EXI_Code, EXR_Mins, EXR_Date, EXR_CC_Code) VALUES (1, 7, 3, 90, '2026-06-02 00:00:00', 'CC1'), (2, 7, 3, 30, '2026-06-09 00:00:00', 'CC1');"
                    + "INSERT INTO [Overtime Categories] (OVC_Code, OVC_Name) VALUES ('T1', 'Time and a half');"
                    + "INSERT INTO Activities (ACT_Code, ACT_Name) VALUES ('A1', 'Picking');"
                    + "INSERT INTO [Overtime Daily] (OTD_Clock_No, OTD_Shift_Date, OTD_OVC_Code, OTD_CC_Code, OTD_ACT_Code, OTD_Mins, OTD_Type) VALUES (7, '2026-06-01 00:00:00', 'T1', 'CC1', 'A1', 75, 'D');"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_Type, ABR_Code, ABR_Period, ABR_Flag, ABR_Days) VALUES (7, '2026-06-02 00:00:00', 'H', 1, 'D', 'T', 1);"
                    + "INSERT INTO Terminals (TER_Code, TER_Name) VALUES ('T9', 'Gate');"
                    + "INSERT INTO [Clocking Records] (CLK_Clock_No, CLK_Date, CLK_Time, CLK_Type, CLK_Terminal, CLK_CC_Code) VALUES"
                    + " (7, '2026-06-01 00:00:00', '1900-01-01 05:58:00', 'I', 'T9', NULL), (7, '2026-06-01 00:00:00', '1900-01-01 10:00:00', 'C', 'T9', 'CC1');");

                // The range starts at 09:00 on 1 June. The shifts that began at 06:00 that day are
                // still included, and everything dated 9 June falls outside the range.
                var info = new DisplayInformationRequests().DisplayInformationRequest(new DisplayInformation(7, new DateTime(2026, 6, 1, 9, 0, 0), new DateTime(2026, 6, 7)));

                Assert.Null(info.Response);
                // Both shifts of 1 June merge into one line running from the first start to the
                // last finish. Their names are joined and the minutes summed: 480 + 450 = 930
                // minutes = 15:30.
                Assert.Equal(new[] { "01/06/2026 06:00 01/06/2026 22:30 Early, Late 15:30" }, info.ShiftRecords.Select(r => string.Join(" ", r.StartDateTime, r.FinishDateTime, r.ShiftType, r.Duration)));
                // The 90 minutes on 2 June show as 01:30. The 30-minute record on 9 June is out of
                // range.
                Assert.Equal(new[] { "Call out Stores 01:30" }, info.ExceptionalRecords.Select(r => string.Join(" ", r.Type, r.CostCentre, r.EXR_Mins)));
                // The 75 overtime minutes show as 01:15, with category, cost centre and activity
                // resolved to names.
                Assert.Equal(new[] { "Time and a half Stores Picking 01:15" }, info.OvertimeRecords.Select(r => string.Join(" ", r.OVC_Name, r.CC_Name, r.ACT_Name, r.OTD_Mins)));
                Assert.Equal(new[] { "01/06/2026 05:58 Gate IN", "01/06/2026 10:00 Gate Clock to: Stores" }, info.ClockingRecords.Select(r => string.Join(" ", r.DateTime, r.Terminal, r.Action)));
                // With no flexi data, a single row reports a non-flexi user with a zero balance.
                Assert.Equal(new[] { "False 00:00" }, info.FlexiTimeRecords.Select(r => r.isFlexiUser + " " + r.Balance));
                Assert.Equal(new[] { "02/06/2026" }, info.Absences.Select(a => a.StartFormat));
                // An unknown clock number gives the same failure text as the calendar.
                Assert.Equal("Failed due to: The Employee for Clocknumber: 9 has not been found!", new DisplayInformationRequests().DisplayInformationRequest(new DisplayInformation(9, DateTime.Today, DateTime.Today)).Response);
            }
        }

        [Fact]
        public void AWholeDayBookedBesideAHalfDayOnTheSameDateIsRefusedAsAClash()
        {
            using (var db = new Database())
            {
                // Holiday type 1 is linked to company C1. No rules are seeded for rule set 3.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_SS_RuleSet) VALUES (7, 'C1', 3);"
                    + "INSERT INTO [Holiday Types] (HLT_Code, HLT_Name) VALUES (1, 'Annual');"
                    + "INSERT INTO Link_CMP2HLT (LC2HLT_CMP_Code, LC2HLT_HLT_Code) VALUES ('C1', 1);");
                var day = new DateTime(2026, 6, 1);
                var booking = new Business.SelfService.Absences.BookingEvent();
                // The A request falls on 2 June, while the M and D requests share 1 June.
                foreach (var period in new[] { "A", "M", "D" })
                    booking.Events.Add(new EventRequest(period == "A" ? day.AddDays(1) : day) { AType = "H", ACode = 1, SelectedPeriod = period });

                // The booking goes through as one unit, and each event collects its own return
                // messages.
                var result = Business.SelfService.Absences.ProcessRequestedAbsences.Instance.ProcessRequestedAbsence(7, booking);

                // One clashing event fails the whole booking.
                Assert.Equal("Failed", result.Response);
                // Messages line up with the events in the order they were added. Only the
                // whole-day request (D) is flagged, for sharing 1 June with the M half day. The A
                // request on 2 June passes.
                Assert.Equal(new[] { "", "", "More than one request for a Date/DayType" }, result.Events.Select(e => string.Join("; ", e.ReturnMessages)));
            }
        }

        [Fact]
        public void EntitlementsRunFromA29FebruaryJoinDateAndStartAfreshOnEachCalculation()
        {
            using (var db = new Database())
            {
                // The join date is 29 February and the sick year runs from that date. The sick
                // entitlement is 10, and two paid-sick days fall on 27 and 28 February 2026.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_Join_Date, EMP_SKP_Entitled) VALUES (7, 'C1', '2020-02-29 00:00:00', 10);"
                    + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'EndOfYear', '3112'), ('C1', 'HolidayYear', 'Fixed Year'), ('C1', 'SickYear', 'Run From Join Date'), ('C1', 'AbsenceYear', 'Fixed Year');"
                    + "INSERT INTO [Absentee Records] (ABR_Clock_No, ABR_Shift_Date, ABR_Type, ABR_Code, ABR_Period, ABR_Days) VALUES (7, '2026-02-27 00:00:00', 'Sp', 5, 'D', 1), (7, '2026-02-28 00:00:00', 'Sp', 5, 'D', 1);"
                    + "INSERT INTO [Sick Paid] (SKP_Code, SKP_Name, SKP_Grid_Id) VALUES (5, 'Flu', 1);"
                    + "INSERT INTO Link_CMP2SKP (LC2SKP_CMP_Code, LC2SKP_SKP_Code) VALUES ('C1', 5);");
                var employee = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(7);
                var calc = new Business.SelfService.EmployeeEntitlements.EmployeeEntitlementCalc();
                // The closure recalculates for the company's main rules, from the join date up to
                // 4 May 2026, reusing the same calc object each time.
                Action calculate = () => calc.Calculate(Admin_CompanyRepository.Instance.GetMainRulesForCompany("C1"), employee, employee.data.EMP_Join_Date.Value, new DateTime(2026, 5, 4));
                Func<string> sick = () =>
                {
                    // Summarises the sick-paid accumulation as entitlement, taken and remaining.
                    var s = calc.GetAccumulatedGridSummariesForDisplay(Business.SelfService.EmployeeEntitlements.EmployeeEntitlementCalc.AbsenceType.SickPaid);
                    return s.Entitlement + " " + s.Taken + " " + s.Remaining;
                };

                calculate();
                // The summary is read twice, to show that reading it does not change it.
                var shown = new List<string> { sick(), sick() };
                calculate();
                shown.Add(sick());
                // Only one of the two sick days counts, so in 2026 the join-date year begins on 28
                // February and 27 February falls in the year before. Recalculating gives 10 1 9
                // again, so the figures do not build up across calls.
                Assert.Equal(new[] { "10 1 9", "10 1 9", "10 1 9" }, shown);
            }
        }

        [Fact]
        public void SelfServiceOvertimePaysTheCategorysExcessOverTheEmployeesOwnRate()
        {
            using (new Database())
            {
                // Pay select E with an hourly rate of 10 is the employee's own rate, which the
                // category rates are compared against.
                new EmployeesDTO { EMP_ClockNumber = 7, EMP_Pay_Select = 'E', EMP_Hourly_Rate = 10 }.Save();
                new OvertimeCategoriesDTO { OVC_Code = "HI", OVC_Rate = 15, OVC_Factor = 100 }.Save();
                new OvertimeCategoriesDTO { OVC_Code = "LO", OVC_Rate = 8, OVC_Factor = 100 }.Save();
                // Inserts the same 45 minutes under each category through the self-service
                // overtime repository.
                foreach (var category in new[] { "HI", "LO" })
                    OvertimeDaily_SSRepository.Instance.InsertOverTimeDailyRecord(new OvertimeDaily_SS(new OvertimeDailyDTO_SS { OTD_Clock_No = 7, OTD_Shift_Date = new DateTime(2026, 5, 4), OTD_Type = "DF", OTD_OVC_Code = category, OTD_Mins = 45 }));

                // HI stores 15 − 10 = 5. LO, whose rate of 8 is below the employee's 10, stores 0.
                // The rows are sorted before comparing.
                Assert.Equal(new[] { "HI 5", "LO 0" }, DataLayer.GetDataLayer.GetObjectList<OvertimeDailyDTO>().Select(o => o.OTD_OVC_Code + " " + o.OTD_Hourly_Rate.Value.ToString("0.##")).OrderBy(o => o));
            }
        }

        [Fact]
        public void ARuleSetIsCopiedWithItsRulesPeriodsAndHolidayTypesUnderAFreshName()
        {
            using (new Database())
            {
                // Save returns the stored DTO, which carries the new rule set id.
                int shifts = new SS_RuleSetDTO { SSR_Name = "Shifts" }.Save().SSR_Id;
                SS_RulesRepository.Instance.AddRules(shifts, new Dictionary<string, string> { { "HolReqLen", "FullHalfDaysOnly" }, { "ShCovICR", "2" } });
                // The second AddRules call replaces the first set. Afterwards ShCovICR is gone and
                // HolReqLen holds FullDaysOnly.
                SS_RulesRepository.Instance.AddRules(shifts, new Dictionary<string, string> { { "HolReqLen", "FullDaysOnly" }, { "ShSwpICR", "1" } });
                // The second argument marks this blackout as the master period, which is what
                // GetMasterHSAException finds on the copy.
                new SS_ExceptionPeriodsDTO(shifts, true, "Blackout").Save();
                new Link_SS2HLTDTO { LS2HLT_SSR_Id = shifts, LS2HLT_HLT_Code = 4 }.Save();

                // Copies the rule set, its rules, its exception periods and its holiday-type links
                // under the new name, and returns the new id.
                int copy = SS_RuleSetRepository.Instance.DuplicateSS_RuleSetWithChildren(shifts, "Shifts 2");

                Assert.Equal(new[] { "Shifts", "Shifts 2" }, SS_RuleSetRepository.Instance.GetListSSRuleset().Select(r => r.data.SSR_Name));
                var rules = SS_RulesRepository.Instance.GetRuleset(copy);
                Assert.Equal(new[] { "HolReqLen=FullDaysOnly", "ShSwpICR=1" }, rules.Select(r => r.data.SRS_Flag + "=" + r.RuleValue).OrderBy(r => r));
                // The holiday maximum length is read from HolReqLen. Sick pay has no rule in the
                // set, so it gets None.
                Assert.Equal(SS_Rules.MaxLength.FullDaysOnly, SS_RulesRepository.Instance.GetMaximumLength(Business.SelfService.Absences.AbsenceBooking.AType.Holiday, rules));
                Assert.Equal(SS_Rules.MaxLength.None, SS_RulesRepository.Instance.GetMaximumLength(Business.SelfService.Absences.AbsenceBooking.AType.SickPaid, rules));
                Assert.True(SS_RulesRepository.Instance.Exists(copy, "ShSwpICR"));
                Assert.False(SS_RulesRepository.Instance.Exists(copy, "ShCovICR"));
                Assert.NotNull(SS_ExceptionPeriodsRepository.Instance.GetMasterHSAException(copy));
                // The original keeps its link to holiday type 4, and the copy has its own link to
                // the same type.
                Assert.Equal(new[] { 4, 4 }, new[] { copy, shifts }.SelectMany(r => Link_SS2HLTRepository.Instance.GetListForRuleSet(r)).Select(l => l.data.LS2HLT_HLT_Code));
                // The name check ignores case and reports a clash when a rule set other than the
                // given id already has the name.
                Assert.True(SS_RuleSetRepository.Instance.CheckSS_RuleSetNameExists(shifts, "shifts 2"));
                // Copying under a name that is taken throws an ApplicationException instead of
                // creating a second rule set.
                Assert.Equal("Value already exists", Assert.Throws<ApplicationException>(() => SS_RuleSetRepository.Instance.DuplicateSS_RuleSetWithChildren(shifts, "Shifts 2")).Message);
            }
        }

        [Fact]
        public void ExceptionPeriodsAreFoundByTypeDatesAndMaster()
        {
            using (new Database())
            {
                var day = new DateTime(2026, 6, 10);
                // The master shift-swap period for rule set 1 has no dates and a notice of 30
                // days.
                new SS_ExceptionPeriodsDTO(1, true, "ShiftSwap") { SSE_Max_NoticeDays = 30 }.Save();
                new SS_ExceptionPeriodsDTO(1, false, "ShiftSwap") { SSE_From_Date = day, SSE_To_Date = day.AddDays(2), SSE_AllDaysInPeriod = 2 }.Save();
                new SS_ExceptionPeriodsDTO(1, false, "Blackout") { SSE_From_Date = day.AddDays(1), SSE_To_Date = day.AddDays(1) }.Save();
                // A global-holiday blackout with no dates, which the range queries below still
                // return.
                new SS_ExceptionPeriodsDTO(1, false, "Blackout") { SSE_GlobalHoliday = 'Y' }.Save();
                // Belongs to rule set 2, so none of the rule set 1 queries return it.
                new SS_ExceptionPeriodsDTO(2, false, "Blackout") { SSE_From_Date = day, SSE_To_Date = day }.Save();
                var periods = SS_ExceptionPeriodsRepository.Instance;

                // A date inside the dated shift-swap period returns that period alone, without the
                // master.
                Assert.Equal(new[] { "N 2" }, periods.GetShiftSwapExceptions(1, day.AddDays(2)).Select(p => p.data.SSE_Master + " " + p.data.SSE_AllDaysInPeriod));
                // Outside the dated period, the master is returned instead.
                Assert.Equal(new[] { "Y 30" }, periods.GetShiftSwapExceptions(1, day.AddDays(3)).Select(p => p.data.SSE_Master + " " + p.data.SSE_Max_NoticeDays));
                // From day+2 onward, only the undated global-holiday blackout matches. The day+1
                // blackout ends before the range starts.
                Assert.Equal(new[] { "N Y" }, periods.GetExceptionsForRange(1, day.AddDays(2), day.AddDays(5), "Blackout").Select(p => p.data.SSE_Master + " " + p.data.SSE_GlobalHoliday));
                // Day to day+1 picks up the day+1 blackout plus the global-holiday one.
                Assert.Equal(2, periods.GetExceptionsForRange(1, day, day.AddDays(1), "Blackout").Count);
                Assert.Equal(new[] { 'N', 'Y' }, periods.GetListNonMasterSS_ExceptionPeriodsForRuleSetAndType(1, "Blackout").Select(p => p.data.SSE_GlobalHoliday));
                Assert.Equal("ShiftSwap", periods.GetMasterSS_ExceptionPeriodsForRuleSetAndType(1, "ShiftSwap").data.SSE_Period_Type);
                // Rule set 1 has no master blackout, and its master shift-swap period is not what
                // this method returns.
                Assert.Null(periods.GetMasterHSAException(1));
                // Rule set 1 has a global-holiday blackout and rule set 2 does not.
                Assert.True(periods.CheckSS_ExceptionPeriodsGlobalHolidayAndTypeExists(0, 1, "Blackout"));
                Assert.False(periods.CheckSS_ExceptionPeriodsGlobalHolidayAndTypeExists(0, 2, "Blackout"));
                // Of Deny and DenyByException, MakeDecision returns DenyByException.
                Assert.Equal(SS_ExceptionPeriods.ExceptionRuling.DenyByException, periods.MakeDecision(SS_ExceptionPeriods.ExceptionRuling.Deny, SS_ExceptionPeriods.ExceptionRuling.DenyByException));
            }
        }

        [Fact]
        public void PermissionsComeFromTheEmployeesSetOrElseTheCompanysSet()
        {
            using (var db = new Database())
            {
                int clocking = new SS_PermissionSetDTO { SPS_Name = "Clocking" }.Save().SPS_Id;
                int costing = new SS_PermissionSetDTO { SPS_Name = "Costing" }.Save().SPS_Id;
                new SS_PermissionSetRulesDTO { SPR_SPS_Id = clocking, SPR_Flag = "Clocking" }.Save();
                new SS_PermissionSetRulesDTO { SPR_SPS_Id = costing, SPR_Flag = "JobCosting" }.Save();
                // Clock number 7 has no set of its own, so it falls back to company C1's set,
                // named by the SSPERMISSIONSET key. Clock number 8 has its own set. Clock number
                // 9's company C2 names no set.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_CMP_Code, EMP_SS_PermissionSet) VALUES (7, 'C1', NULL), (8, 'C1', " + costing + "), (9, 'C2', NULL);"
                    + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'SSPERMISSIONSET', '" + clocking + "');");
                // A fresh SessionEmployee is built for each check, so every result reflects the
                // data as it stands at that moment.
                Func<int, string> allowed = clockNo => new Business.SelfService.Employee.SessionEmployee(clockNo).AllowClocking() + " " + new Business.SelfService.Employee.SessionEmployee(clockNo).AllowJobCosting();

                // Clock number 7 gets clocking from the company set, 8 gets job costing from its
                // own set, and 9 gets neither.
                Assert.Equal(new[] { "True False", "False True", "False False" }, new[] { allowed(7), allowed(8), allowed(9) });
                // The company code is given with a trailing space and the set is still found.
                Assert.Equal("Clocking", SS_PermissionSetRepository.Instance.GetPermissionSetForCompany("C1 ").data.SPS_Name);
                // The check ignores case and excludes the given id: Costing exists on another set,
                // so the answer is true.
                Assert.True(SS_PermissionSetRepository.Instance.CheckSS_PermissionSetNameExists(clocking, "costing"));
                // The only set named Costing is the excluded id itself, so no clash is reported.
                Assert.False(SS_PermissionSetRepository.Instance.CheckSS_PermissionSetNameExists(costing, "Costing"));
                SS_PermissionSetRulesRepository.Instance.DeleteAllForPermissionSet(clocking);
                // With the company set's rules deleted, clock number 7 loses clocking.
                Assert.Equal("False False", allowed(7));
                // Deleting the rules of one set leaves the other set's rule in place.
                Assert.Single(SS_PermissionSetRulesRepository.Instance.GetListRulesForPermissionSet(costing));
            }
        }

        [Fact]
        public void ACompanysEmailListIsMadeFromTheListAndKeptInItsOwnOrder()
        {
            using (var db = new Database())
            {
                // Three list entries are inserted. The assertions below show them with ids 1 to 3
                // in this order.
                db.Execute("INSERT INTO SS_EmailList (SSL_EmailDescription) VALUES ('Requests'), ('Approvals'), ('Reminders');");
                var links = SS_Link_CMP2EmailRepository.Instance;

                // Passed false, the call only reads links and C1 has none yet.
                Assert.Empty(links.GetListAllForCompany("C1", false));
                // Passed true, it creates a link for each list entry, with the sequence number
                // equal to the entry id.
                Assert.Equal(new[] { "1 1", "2 2", "3 3" }, links.GetListAllForCompany("C1", true).Select(l => (int)l.data.LC2Email_SSL_Id + " " + l.data.LC2Email_SEQ_No));
                // Swaps the sequence numbers of entries 1 and 3, so entry 3 now comes first.
                links.SwapSequenceOrder("C1", 1, 3);
                links.UpdateEmailExcludeForCompanyAndId("C1", 2, true);
                // Links come back in sequence order: 3, 2, 1. Only entry 2 is excluded, shown as
                // 1.
                Assert.Equal(new[] { "3 0", "2 1", "1 0" }, links.GetListAllForCompany("C1", false).Select(l => (int)l.data.LC2Email_SSL_Id + " " + l.data.LC2Email_Exclude));
                links.DeleteForCompany("C1");
                Assert.Empty(links.GetListAllForCompany("C1", false));
                // Deleting the company's links leaves the email list itself untouched.
                Assert.Equal(new[] { "Requests", "Approvals", "Reminders" }, SS_EmailListRepository.Instance.GetListAll().Select(e => e.data.SSL_EmailDescription));
            }
        }
    }
}
