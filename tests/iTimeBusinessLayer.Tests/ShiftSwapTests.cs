/*
 * Tests the self-service shift cover and swap flow end to end against a Database opened per test.
 * Requests are built with ProcessShiftSwapRequest and then accepted, rejected or cancelled through
 * CoverRequestActionInvoker. Each result is checked through repositories: saved request rows,
 * request shifts, latest history status, shift records and messages. TwoColleagues seeds the
 * shared data, and Cover, Swap and Request always start from employee 7's early shift on Day.
 * Shifts and Messages turn repository reads into strings and arrays that the assertions can
 * compare directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Self-service shift swaps and cover requests: request, accept, cancel.</summary>
    public class ShiftSwapTests
    {
        /// <summary>
        /// Fixed once, when the class is first used, at three days after the current date, so every
        /// test and helper refers to the same future day. Dates and short-date strings built from
        /// it differ from run to run, so assertions build their expected text from Day instead of
        /// using literals.
        /// </summary>
        private static readonly DateTime Day = DateTime.Today.AddDays(3);

        /// <summary>Ann (7, on E) and Bob (8, on L) share a cover group that allows swaps; rule set 1 allows cover and swaps.</summary>
        private static Database TwoColleagues()
        {
            // Both rotas are one day long, so from the rota date R1 gives E every day and R2 gives
            // L every day. OFF is linked to company C1 and named as the ShCovWKDCode rule value,
            // and it is the code left behind on a day a shift is given away. The cover group
            // includes E and L. Setting ShCovICR to 0 lets an accepted cover apply at once; the
            // approval test sets it to 1. The master ShiftSwap exception period is the row the
            // consecutive-shifts test later limits.
            var db = new Database();
            db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code, EMP_Email, EMP_SS_Employee, EMP_SS_RuleSet) VALUES"
                + " (7, 'Ann', 'Lee', 'C1', 'R1', 'ann@example.com', 'Y', 1), (8, 'Bob', 'Ray', 'C1', 'R2', 'bob@example.com', 'Y', 1);"
                + "INSERT INTO Rotas (ROT_Code, ROT_Date, ROT_Days) VALUES ('R1', '2026-01-05 00:00:00', 1), ('R2', '2026-01-05 00:00:00', 1);"
                + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R1', 1, 'E'), ('R2', 1, 'L');"
                + "INSERT INTO [Working Days] (WKD_Code, WKD_Name, WKD_Start, WKD_Finish) VALUES ('E', 'Early', '1899-12-30 06:00:00', '1899-12-30 14:00:00'),"
                + " ('L', 'Late', '1899-12-30 14:00:00', '1899-12-30 22:00:00'), ('OFF', 'Off', '1899-12-30 00:00:00', '1899-12-30 00:00:00');"
                + "INSERT INTO [Working Day Companies] (WDC_WKD_Code, WDC_CMP_Code) VALUES ('OFF', 'C1');"
                + "INSERT INTO Admin_Company (ADM_CMP_Code, ADM_Key, ADM_Value) VALUES ('C1', 'StartOfWeek', 'Mon');"
                + "INSERT INTO [Group Cover] (GPC_Id, GPC_Name, GPC_Type, GPC_Level, GPC_Level_Code, GPC_AllowSwap, GPC_Send_Swap_Request_Emails) VALUES (1, 'Floor', '1', 'CMP', 'C1', '1', '1');"
                + "INSERT INTO [Group Cover Working Days] (GCW_GPC_Id, GCW_Code) VALUES (1, 'E'), (1, 'L');"
                + "INSERT INTO SS_Rules (SRS_SSR_Id, SRS_Flag, SRS_Value) VALUES (1, 'ShCovICR', '0'), (1, 'ShSwpICR', '0'), (1, 'ShCovWKDCode', 'OFF');"
                + "INSERT INTO SS_ExceptionPeriods (SSE_SSR_Id, SSE_Master, SSE_Period_Type) VALUES (1, 'Y', 'ShiftSwap');");
            return db;
        }

        /// <summary>Ann asks for her early shift on Day to be covered by a colleague (0: all in her cover group).</summary>
        private static ProcessShiftSwapRequest Cover(int colleague)
        {
            // The colleague goes in as the only selected target employee, and no target shifts are
            // given because a cover takes nothing back. The tests pass 0 for a group request,
            // which employees 8 and 9 can then each act on.
            return Request(ProcessShiftSwapRequest.RequestTypeOptions.Cover, new List<TargetEmployee> { new TargetEmployee { ClockNo = colleague, Selected = true } }, new List<TargetShift>());
        }

        /// <summary>Ann offers her early shift on Day for Bob's late shift the day after.</summary>
        private static ProcessShiftSwapRequest Swap()
        {
            // No colleague is listed. The other side of the swap comes only from the target
            // shift's ClockNo 8, and that side becomes the second, linked request row.
            return Request(ProcessShiftSwapRequest.RequestTypeOptions.Swap, new List<TargetEmployee>(),
                new List<TargetShift> { new TargetShift { ClockNo = 8, ShiftDate = Day.AddDays(1), ShiftCode = "L", ShiftName = "Late", Selected = true } });
        }

        private static ProcessShiftSwapRequest Request(ProcessShiftSwapRequest.RequestTypeOptions type, List<TargetEmployee> colleagues, List<TargetShift> theirShifts)
        {
            // Loads employee 7 as the session employee. Every request built here offers 7's E
            // shift on Day with the note "dentist", which later tests read back as SWR_Note and
            // RequestNote.
            var ann = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(7).data;
            return new ProcessShiftSwapRequest(ann, type, colleagues, theirShifts,
                new List<TargetShift> { new TargetShift { ClockNo = 7, ShiftDate = Day, ShiftCode = "E", ShiftName = "Early", Selected = true } }, "dentist");
        }

        [Fact]
        public void ShiftSwapRequestsAreSavedListedAndCountedOnceProcessed()
        {
            // Uses a bare Database with no seeded employees or rules, because the repository calls
            // here work only on request and history rows.
            using (new Database())
            {
                var day = new DateTime(2026, 6, 1);
                var request = new ShiftSwapRequest(7, day, false, 1, 2, "cover please");
                request.SaveRecord();
                new ShiftSwapRequest(7, day.AddDays(20), false, 1, 1, "later").SaveRecord();
                new ShiftSwapRequest(8, day, false, 1, 1, "other").SaveRecord();

                // The range Day to Day+7 keeps only the first request. The one 20 days later falls
                // outside it, and the clock-8 request belongs to another employee.
                var listed = ShiftSwapRequestRepository.Instance.GetShiftSwapsForEmployee(7, day, day.AddDays(7));
                Assert.Equal(new[] { "cover please" }, listed.Select(r => r.data.SWR_Note));
                Assert.Equal(request.data.SWR_ID, listed[0].data.SWR_ID);

                // The processed count is keyed by the accepting clock number: zero before any
                // history exists, then 1 for clock 9 once a Processed history names 9 as the
                // acceptor. This holds even though 7 raised the request.
                Assert.Equal(0, ShiftSwapRequestRepository.Instance.GetCountOfShiftSwapsProcessedForClockNoDate(7, day));
                new Shift_Swap_Requests_HistoryDTO { SWH_SWR_Id = request.data.SWR_ID, SWH_Status = "Processed", SWH_Accepted_By_Clock_No = 9, SWH_Timestamp_Date = day }.Save();
                Assert.Equal(1, ShiftSwapRequestRepository.Instance.GetCountOfShiftSwapsProcessedForClockNoDate(9, day));
            }
        }

        [Fact]
        public void ACoverRequestIsSavedWithItsShiftAndHistoryAndTheColleagueIsMessaged()
        {
            using (TwoColleagues())
            {
                var request = Cover(8);

                // The failure message joins all three problem lists, so a failing run shows why
                // Process refused.
                Assert.True(request.Process(), string.Join(";", request.Problems.Errors.Concat(request.Problems.RequestErrors).Concat(request.Problems.TargetErrors)));

                // Single also asserts that a cover addressed to one colleague saves exactly one
                // request row.
                var saved = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>().Single();
                Assert.Equal(new object[] { 7, Day, 8, "dentist" }, new object[] { saved.SWR_Clock_No, saved.SWR_Shift_Date, saved.SWR_Request_Cover_Clock_No, saved.SWR_Note });
                Assert.Equal(new[] { "E" }, ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(saved.SWR_ID).Select(s => s.data.SWS_Key_WKD_Code));
                Assert.Equal("Waiting", ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(saved.SWR_ID).data.SWH_Status);
                // Only the addressed colleague is messaged, once.
                Assert.Equal(new[] { "Ann Lee has requested shift cover." }, Messages(8));

                // A second cover for the same shift is refused while the first is still Waiting.
                // The error names the shift code and Day in short-date form.
                var again = Cover(8);
                Assert.False(again.Process());
                Assert.Equal(new[] { "The shift E already has a cover/swap request for it on: " + Day.ToShortDateString() }, again.Problems.RequestErrors);
            }
        }

        [Fact]
        public void AcceptingACoverRequestMovesTheShiftToTheColleague()
        {
            using (TwoColleagues())
            {
                // A group cover (colleague 0) still saves a single request row, whose id the
                // accept calls use.
                Cover(0).Process();
                int id = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>().Single().SWR_ID;

                List<string> errors;
                // The requester cannot accept her own request, and gets the same
                // not-addressed-to-you error an unrelated employee would.
                Assert.False(new CoverRequestActionInvoker(7, "accept", id).ExecuteAction(out errors));
                Assert.Equal(new[] { "Request " + id + " is not addressed to you." }, errors);
                Assert.True(new CoverRequestActionInvoker(8, "accept", id).ExecuteAction(out errors), string.Join(";", errors));

                Assert.Equal("Processed", ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(id).data.SWH_Status);
                // After acceptance, employee 8's shift records on Day hold E and L (Shifts sorts
                // the codes) and employee 7's hold only OFF.
                Assert.Equal(new[] { "E,L", "OFF" }, new[] { Shifts(8, Day), Shifts(7, Day) });
                Assert.Contains("Bob Ray has accepted your shift cover request.", Messages(7));
            }
        }

        [Fact]
        public void ASwapRequestIsSavedAsALinkedPairAndAcceptingItSwapsTheShifts()
        {
            using (TwoColleagues())
            {
                Assert.True(Swap().Process());

                // Ordered by id, the first row is 7's side for Day and the second is 8's side for
                // Day+1. Only the day-of-month part of each date is compared.
                var pair = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>(customSQLString: "ORDER BY SWR_ID");
                Assert.Equal(new[] { "7 8 " + Day.Day, "8 7 " + Day.AddDays(1).Day }, pair.Select(r => r.SWR_Clock_No + " " + r.SWR_Request_Cover_Clock_No + " " + r.SWR_Shift_Date.Day));
                // Each side links to the other through SWR_Request_Swap_Link.
                Assert.Equal(new[] { pair[1].SWR_ID, pair[0].SWR_ID }, pair.Select(r => r.SWR_Request_Swap_Link));
                Assert.Equal(new[] { "Awaiting Acceptance", "Confirm or Cancel" }, pair.Select(r => ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(r.SWR_ID).data.SWH_Status));
                Assert.Equal(new[] { "Ann Lee has requested a shift swap" }, Messages(8));

                List<string> errors;
                // Accepting through the first row's id is enough to process both linked rows.
                Assert.True(new CoverRequestActionInvoker(8, "Accept", pair[0].SWR_ID).ExecuteAction(out errors), string.Join(";", errors));

                // Employee 7 ends with OFF on Day and E,L on Day+1, its rota E plus 8's L.
                // Employee 8 has the mirror image.
                Assert.Equal(new[] { "OFF", "E,L", "E,L", "OFF" }, new[] { Shifts(7, Day), Shifts(7, Day.AddDays(1)), Shifts(8, Day), Shifts(8, Day.AddDays(1)) });
                Assert.Equal(new[] { "Processed", "Processed" }, pair.Select(r => ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(r.SWR_ID).data.SWH_Status));
            }
        }

        [Fact]
        public void ACoverNeedingApprovalWaitsUntilAManagerDeclinesOrApprovesIt()
        {
            using (var db = TwoColleagues())
            {
                // With ShCovICR at 1, an accepted cover waits for approval. The Users row supplies
                // the approver name that appears in the messages.
                db.Execute("UPDATE SS_Rules SET SRS_Value = '1' WHERE SRS_Flag = 'ShCovICR';"
                    + "INSERT INTO Users (USR_Name, USR_Full_Name) VALUES ('boss', 'Pat Boss');");
                List<string> errors;
                string error;
                // Runs the same path once for each approval outcome on the same shift. The second
                // request relies on the declined first one no longer blocking a new request for
                // that shift.
                foreach (string decision in new[] { "Declined", "Processed" })
                {
                    Cover(8).Process();
                    // Newest first, so this picks the request raised in this iteration.
                    int id = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>(customSQLString: "ORDER BY SWR_ID DESC").First().SWR_ID;
                    Assert.True(new CoverRequestActionInvoker(8, "accept", id).ExecuteAction(out errors), string.Join(";", errors));
                    Assert.Equal("Waiting Approval", ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(id).data.SWH_Status);
                    // While approval is pending, no shift records exist for employee 8 on Day at
                    // all, not even its rota L.
                    Assert.Equal("", Shifts(8, Day));
                    // The pending request is listed among the cover requests for employee 7 on
                    // Day.
                    Assert.Equal(new[] { id }, ShiftSwapRequestShiftRepository.Instance.GetShiftSwapShiftCoverRequestRecords_New(7, Day, Day).Select(r => r.data.SWR_ID));

                    // In this test a second argument of 0 leads to Processed and 1 to Declined.
                    // The request then comes back once from GetNextShiftSwapForProcessor, and
                    // after ShiftCoverTask handles it the queue returns null.
                    ShiftSwapRequestShiftRepository.Instance.InsertShiftSwapShiftCoverRequest(id, decision == "Processed" ? 0 : 1, "boss");
                    var next = ShiftSwapRequestRepository.Instance.GetNextShiftSwapForProcessor();
                    Assert.Equal(id, next.data.SWR_ID);
                    Assert.True(ShiftCoverTask.Instance.Process(next, out error), error);
                    Assert.Equal(decision, ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(id).data.SWH_Status);
                    Assert.Null(ShiftSwapRequestRepository.Instance.GetNextShiftSwapForProcessor());
                }

                // Only the approved iteration moved the shift, so the final records match an
                // immediate acceptance.
                Assert.Equal(new[] { "E,L", "OFF" }, new[] { Shifts(8, Day), Shifts(7, Day) });
                Assert.Contains("Approver: Pat Boss has declined Bob Ray's request to cover your shift on: " + Day.ToShortDateString(), Messages(7));
                // The approval wording is checked in the body of the newest message to employee 7,
                // not in the subject that Messages returns.
                Assert.Contains("This request has been approved by Pat Boss.", SS_MessageRepository.Instance.GetList("WHERE SSM_Recipient_ClockNumber = 7 ORDER BY SSM_Id DESC").First().data.SSM_Body);
            }
        }

        [Fact]
        public void WhenOneOfSeveralColleaguesTakesTheCoverTheOthersRequestsAreCancelled()
        {
            using (var db = TwoColleagues())
            {
                // Employee 9 works the late rota R2, like employee 8, and so is free to take an
                // early shift.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code, EMP_SS_Employee, EMP_SS_RuleSet) VALUES (9, 'Cy', 'Dee', 'C1', 'R2', 'Y', 1);");
                // Two selected colleagues give one request row each, and the rows share a non-null
                // grouped cover link.
                Request(ProcessShiftSwapRequest.RequestTypeOptions.Cover, new List<TargetEmployee> { new TargetEmployee { ClockNo = 8, Selected = true }, new TargetEmployee { ClockNo = 9, Selected = true } }, new List<TargetShift>()).Process();
                var requests = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>(customSQLString: "ORDER BY SWR_ID");
                Assert.Equal(new[] { 8, 9 }, requests.Select(r => r.SWR_Request_Cover_Clock_No));
                Assert.Equal(requests[0].SWR_Grouped_Cover_Request_Link, requests[1].SWR_Grouped_Cover_Request_Link);
                Assert.NotNull(requests[0].SWR_Grouped_Cover_Request_Link);

                List<string> errors;
                // Once employee 9 accepts, the sibling row for 8 is cancelled with a note naming
                // the acceptor, and 8's later accept is refused.
                Assert.True(new CoverRequestActionInvoker(9, "accept", requests[1].SWR_ID).ExecuteAction(out errors), string.Join(";", errors));

                var history = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(requests[0].SWR_ID).data;
                Assert.Equal("Cancelled Cover already accepted by: Cy Dee", history.SWH_Status + " " + history.SWH_Notes);
                Assert.Equal("Processed", ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(requests[1].SWR_ID).data.SWH_Status);
                Assert.False(new CoverRequestActionInvoker(8, "accept", requests[0].SWR_ID).ExecuteAction(out errors));
                Assert.Equal(new[] { "Request " + requests[0].SWR_ID + " can no longer be accepted." }, errors);
            }
        }

        [Fact]
        public void CancellingASwapClosesBothSidesAndRejectingACoverTellsTheRequester()
        {
            using (TwoColleagues())
            {
                Swap().Process();
                var pair = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>(customSQLString: "ORDER BY SWR_ID");
                List<string> errors;

                // The colleague cannot cancel the requester's side, and gets the same
                // not-addressed-to-you error.
                Assert.False(new CoverRequestActionInvoker(8, "cancel", pair[0].SWR_ID).ExecuteAction(out errors));
                Assert.Equal(new[] { "Request " + pair[0].SWR_ID + " is not addressed to you." }, errors);
                // Cancelling one side cancels both linked rows and messages employee 8.
                Assert.True(new CoverRequestActionInvoker(7, "cancel", pair[0].SWR_ID).ExecuteAction(out errors), string.Join(";", errors));
                Assert.Equal(new[] { "Cancelled", "Cancelled" }, pair.Select(r => ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(r.SWR_ID).data.SWH_Status));
                Assert.Contains("Ann Lee has cancelled a shift swap request.", Messages(8));
                // No active request shifts remain for employee 7 on Day, which is why a new cover
                // for the same shift can be raised next.
                Assert.Empty(ShiftSwapRequestShiftRepository.Instance.GetShiftsForActiveRequests(7, Day));

                Cover(8).Process();
                int cover = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>(customSQLString: "ORDER BY SWR_ID DESC").First().SWR_ID;
                // A colleague's reject also ends as Cancelled and tells the requester.
                Assert.True(new CoverRequestActionInvoker(8, "reject", cover).ExecuteAction(out errors), string.Join(";", errors));
                Assert.Equal("Cancelled", ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(cover).data.SWH_Status);
                Assert.Equal(new[] { "Bob Ray has cancelled the request for Shift Cover." }, Messages(7));

                // Adding a Processed history row makes it the latest status, and cancellation is
                // then refused.
                new ShiftSwapRequestsHistory(cover, "Processed", "").SaveRecord();
                Assert.False(new CoverRequestActionInvoker(7, "cancel", cover).ExecuteAction(out errors));
                Assert.Equal(new[] { "Cannot cancel shift swap that has already been approved and accepted" }, errors);
            }
        }

        [Fact]
        public void AColleagueWhoWorksTheShiftCannotTakeAGroupCoverRequest()
        {
            using (var db = TwoColleagues())
            {
                // Employee 9 works R1, so 9 already has an E shift on Day.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, EMP_ROT_Code, EMP_SS_Employee, EMP_SS_RuleSet) VALUES (9, 'Cy', 'Dee', 'C1', 'R1', 'Y', 1);");
                Cover(0).Process();
                int id = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>().Single().SWR_ID;

                List<string> errors;
                // The clash is found at acceptance, not when the group request is raised.
                Assert.False(new CoverRequestActionInvoker(9, "accept", id).ExecuteAction(out errors));

                Assert.StartsWith("Cy Dee is already assigned shift(s) E on that day.", errors.Single());
                Assert.Equal("Waiting", ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(id).data.SWH_Status);
                // The group request notified employee 9, and the failed acceptance adds a second
                // message.
                Assert.Equal(new[] { "Ann Lee has requested shift cover.", "Your offer to cover Ann Lee's shift(s) on: " + Day.ToShortDateString() + " has failed" }, Messages(9));
            }
        }

        [Fact]
        public void NoSwapOrCoverIsTakenThatRunsPastTheConsecutiveShiftsLimit()
        {
            using (var db = TwoColleagues())
            {
                // The limit is set on the master ShiftSwap exception period of rule set 1.
                db.Execute("UPDATE SS_ExceptionPeriods SET SSE_Max_Consecutive_Shifts = 5;");
                const string limit = "Only 5 consecutive days are allowed to be scheduled.";

                // Both work every day, so no day off ends either run.
                var swap = Swap();
                Assert.False(swap.Process());
                Assert.Contains(limit, string.Join(";", swap.Problems.Errors.Concat(swap.Problems.RequestErrors).Concat(swap.Problems.TargetErrors)));
                Cover(0).Process();
                // The group cover is still saved, so the limit is enforced only when a colleague
                // accepts.
                int id = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>().Single().SWR_ID;
                List<string> errors;
                Assert.False(new CoverRequestActionInvoker(8, "accept", id).ExecuteAction(out errors));
                Assert.Contains(limit, string.Join(";", errors));

                // Bob is off every eighth day, from three days before Day; working twice on the day after Day does not end his run of seven.
                db.Execute("UPDATE Rotas SET ROT_Days = 8, ROT_Date = '" + Day.AddDays(-3).ToString("yyyy-MM-dd") + " 00:00:00' WHERE ROT_Code = 'R2';"
                    + "INSERT INTO [Working Rota Days] (WRD_ROT_Code, WRD_No, WRD_Shift) VALUES ('R2', 2, 'L'), ('R2', 3, 'L'), ('R2', 4, 'L'), ('R2', 5, 'L'), ('R2', 6, 'L'), ('R2', 7, 'L'), ('R2', 8, 'L');"
                    + "UPDATE [Working Rota Days] SET WRD_Shift = 'OFF' WHERE WRD_ROT_Code = 'R2' AND WRD_No = 1;"
                    + "INSERT INTO Shift_Records (SHR_Clock_No, SHR_Shift_Date, SHR_WKD_Code) VALUES (8, '" + Day.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00', 'E'), (8, '" + Day.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00', 'L');");
                // From the rota date Day-3, day 1 is OFF and days 2 to 8 are L, so employee 8
                // works Day-2 through Day+4. That run of seven is above the limit of 5, so the
                // accept fails with the same message.
                Assert.False(new CoverRequestActionInvoker(8, "accept", id).ExecuteAction(out errors));
                Assert.Contains(limit, string.Join(";", errors));
            }
        }

        [Fact]
        public void RequestsAreShownToBothSidesWithTheProjectedDaysAndKeptInTheHistory()
        {
            using (TwoColleagues())
            {
                Swap().Process();
                // The first row by id is employee 7's side of the pair, which the views and the
                // accept below use.
                int id = DataLayer.GetDataLayer.GetObjectList<Shift_Swap_RequestsDTO>(customSQLString: "ORDER BY SWR_ID").First().SWR_ID;

                var incoming = new CoverRequestDisplayFormatter(8).GetEmployeeIncomingRequests().Single();
                Assert.Equal("Ann Lee Swap Awaiting Acceptance dentist", string.Join(" ", incoming.RequesterName, incoming.TypeOfRequest, incoming.HistoryStatus, incoming.RequestNote));
                // Shifts not marked as the employee's own are the requester's E on Day. Dates are
                // compared using DateTime's default string form.
                Assert.Equal(new[] { "E " + Day }, incoming.Shifts.Where(x => !x.IsEmployeeShift).Select(x => x.ShiftCode + " " + x.ShiftDate));
                var personal = new CoverRequestDisplayFormatter(7).GetEmployeePersonalRequests().Single();
                Assert.Equal(new object[] { id, "Bob Ray", "Swap", false }, new object[] { personal.RequestId, personal.TargetName, personal.TypeOfRequest, personal.OutDatedRequest });
                Assert.Equal(new[] { "E " + Day }, personal.Shifts.Where(x => x.IsEmployeeShift).Select(x => x.ShiftCode + " " + x.ShiftDate));
                // Each projected day lists the shift codes after the swap, and "new" marks a code
                // the swap adds.
                Func<int, IEnumerable<string>> projected = clockNo => new ProjectedDayFormatter(id, clockNo).GetProjectedDays().Select(d => d.ShiftDate + ": " + string.Join(", ", d.Shifts.Select(x => (x.NewShift ? "new " : "") + x.ShiftCode)));
                // Employee 7 gives up E on Day, which becomes OFF, and keeps its rota E on Day+1
                // while gaining 8's L. Employee 8's projection is the mirror image.
                Assert.Equal(new[] { Day + ": new OFF", Day.AddDays(1) + ": E, new L" }, projected(7));
                Assert.Equal(new[] { Day + ": L, new E", Day.AddDays(1) + ": new OFF" }, projected(8));

                List<string> errors;
                new CoverRequestActionInvoker(8, "accept", id).ExecuteAction(out errors);
                // After acceptance the range Day to Day+1 holds one history entry for the pair. It
                // shows E on Day removed and L on Day+1 added for employee 7.
                var history = new CoverRequestDisplayFormatter(7).GetShiftCoverHistoryForRange(Day, Day.AddDays(1)).Single();
                Assert.Equal("Ann Lee Swap Bob Ray", string.Join(" ", history.RequesterName, history.RequestType, history.RequestTarget));
                Assert.StartsWith("Processed on ", history.RequestStatus);
                Assert.Equal(new[] { "E " + Day, "L " + Day.AddDays(1) }, history.ShiftsRemoved.Concat(history.ShiftsAdded).Select(x => x.ShiftCode + " " + x.ShiftDate));
            }
        }

        private static string Shifts(int clockNo, DateTime day)
        {
            // Reads stored shift records for one employee on one day, not rota shifts. It joins
            // the sorted codes with commas and returns an empty string when none are stored.
            return string.Join(",", Shift_RecordsRepository.Instance.GetShiftRecords(clockNo, day, day).Select(s => s.data.SHR_WKD_Code).OrderBy(c => c));
        }

        private static string[] Messages(int clockNo)
        {
            // Returns the message subjects for one recipient in SSM_Id order. The clock number is
            // passed as a parameter rather than written into the SQL text.
            return SS_MessageRepository.Instance.GetList("WHERE SSM_Recipient_ClockNumber = @clockNo ORDER BY SSM_Id", new DataParameter("clockNo", clockNo)).Select(m => m.data.SSM_Subject).ToArray();
        }
    }
}
