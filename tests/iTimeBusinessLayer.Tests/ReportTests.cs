/*
 * Builds saved reports and their schedules through the DTOs and checks how schedules are listed,
 * queued to run immediately, linked to fire groups and queued by a fire alarm. The Schedule helper
 * saves a report, then a schedule pointing at it, and hands back the schedule id that the
 * fire-group links and queue rows refer to. The fire-alarm test wires terminals into groups, links
 * schedules to groups, then raises start and stop events on a terminal and reads the queue they
 * leave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Reports and schedules: scheduled reports, the report queue, fire-group reports
    /// (AccessControlTests holds the fire group report outputs).</summary>
    public class ReportTests
    {
        /// <summary>
        /// Returns the new schedule's id, which the fire-group links and queue rows use as their
        /// key.
        /// </summary>
        private static int Schedule(string description)
        {
            // Save returns the stored record, so its generated SRP_Id can link the schedule to the
            // report.
            int saved = new SavedReportIdDTO { SRP_Description = description, SRP_Reportname = description + ".rpt" }.Save().SRP_Id;
            // The recipient is built from the description so that the fire-group saved view can be
            // checked to join it back.
            return new ScheduledReportsDTO { SCD_SRP_Id = saved, SCD_To = description + "@example.com" }.Save().SCD_Id;
        }

        [Fact]
        public void AScheduledReportIsFoundAndQueuedToRunNow()
        {
            using (new Database())
            {
                int rota = Schedule("Rota"), absence = Schedule("Absence");
                Assert.Equal(new[] { "Absence", "Rota" }, SavedReportIdRepository.Instance.GetListAllSavedReportId().Select(r => r.data.SRP_Description));
                // Ids are sorted descending here, and absence comes first because it was saved
                // after rota and so received the larger id.
                Assert.Equal(new[] { absence, rota }, ScheduledReportsRepository.Instance.GetListAllScheduledReports().Select(r => r.data.SCD_Id).OrderByDescending(x => x));
                var report = ScheduledReportsRepository.Instance.FromId(absence);
                Assert.Equal("Absence.rpt", SavedReportIdRepository.Instance.FromId(report.data.SCD_SRP_Id.Value).data.SRP_Reportname);

                // Queuing a schedule now writes a queue row for it and returns it; the row is
                // re-read below to check what was actually stored.
                var queued = SchedulesQueuedRepository.Instance.ScheduleReportNow(report);
                var stored = SchedulesQueuedRepository.Instance.FromId(queued.data.SCQ_Id).data;
                // The stored row points at the schedule, has status Immediate, a queued value of 0
                // and no sent date.
                Assert.Equal(new object[] { absence, "Immediate", 0, null }, new object[] { stored.SCQ_SCD_Id, stored.SCQ_Status, stored.SCQ_Queued, stored.SCQ_Date_Sent });
                // The logged time is expected within the last minute before the check.
                Assert.InRange(stored.SCQ_Date_Logged.Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Single(SchedulesQueuedRepository.Instance.GetListAllSchedulesQueued());
            }
        }

        [Fact]
        public void FireGroupScheduledReportsAreLinkedListedAndClearedByGroup()
        {
            using (new Database())
            {
                int rota = Schedule("Rota"), roll = Schedule("Roll call");
                // Spare is scheduled but never linked, so it shows in the all-schedules view with
                // no group.
                Schedule("Spare");
                FireGroup_ScheduledReportsRepository.Instance.CreateRecord(1, roll);
                FireGroup_ScheduledReportsRepository.Instance.CreateRecord(1, rota);
                FireGroup_ScheduledReportsRepository.Instance.CreateRecord(2, roll);

                // Group 1 returns roll before rota even though rota's schedule was saved first, so
                // the order is not ascending schedule id.
                Assert.Equal(new[] { roll, rota }, FireGroup_ScheduledReportsRepository.Instance.GetListFireGroup_ScheduledReports(1).Select(r => r.data.FGSR_SCD_Id));
                // The groups are given as 2 then 1, yet rows come back ordered by group id: two
                // for group 1, then one for group 2.
                Assert.Equal(new[] { 1, 1, 2 }, FireGroup_ScheduledReportsRepository.Instance.GetListAllFireGroup_ScheduledReports(new[] { 2, 1 }).Select(r => r.data.FGSR_FGD_Id));
                Assert.Empty(FireGroup_ScheduledReportsRepository.Instance.GetListAllFireGroup_ScheduledReports(new[] { 0 }));
                // The saved view for group 2 joins each link to its report description and
                // schedule recipient; the recipient is lower-cased before comparing.
                Assert.Equal(new[] { "Roll call:roll call@example.com" }, FireGroup_ScheduledReportsSavedRepository.Instance.GetListFireGroup_ScheduledReportsSaved(2).Select(r => r.data.SRP_Description + ":" + r.data.SCD_To.ToLower()));
                // Every scheduled report, ticked where the group holds it.
                Assert.Equal(new[] { "Roll call:2", "Rota:0", "Spare:0" }, FireGroup_ScheduledReportsSavedRepository.Instance.GetListAllFireGroup_ScheduledReportsSaved(2)
                    .Select(r => r.data.SRP_Description + ":" + r.data.FGSR_FGD_Id).OrderBy(x => x));

                // Deleting for group 2 removes only its link; group 1 keeps both of its links.
                FireGroup_ScheduledReportsRepository.Instance.DeleteAllForFireGroupID(2);
                Assert.Empty(FireGroup_ScheduledReportsRepository.Instance.GetListFireGroup_ScheduledReports(2));
                Assert.Equal(2, FireGroup_ScheduledReportsRepository.Instance.GetListFireGroup_ScheduledReports(1).Count);
            }
        }

        [Fact]
        public void AFireAlarmQueuesEachReportOfItsReportGroupsOnce()
        {
            using (new Database())
            {
                int alarm = new TerminalsDTO { TER_Code = "T1" }.Save().TER_Key;
                int door = new TerminalsDTO { TER_Code = "T2" }.Save().TER_Key;
                int a = new FireGroup_DefDTO { FGD_Name = "Block A" }.Save().FGD_ID;
                int b = new FireGroup_DefDTO { FGD_Name = "Block B" }.Save().FGD_ID;
                int c = new FireGroup_DefDTO { FGD_Name = "Block C" }.Save().FGD_ID;
                // Groups A and B each hold the alarm terminal with its last flag Y; group C holds
                // it with N and the door terminal with Y.
                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(a, new List<Tuple<int, string, string>> { Tuple.Create(alarm, "N", "Y") });
                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(b, new List<Tuple<int, string, string>> { Tuple.Create(alarm, "N", "Y") });
                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(c, new List<Tuple<int, string, string>> { Tuple.Create(alarm, "N", "N"), Tuple.Create(door, "N", "Y") });
                int rota = Schedule("Rota"), roll = Schedule("Roll call"), visitors = Schedule("Visitors");
                // Roll call is linked to both A and B, visitors to B only, and rota only to C.
                FireGroup_ScheduledReportsRepository.Instance.CreateRecord(a, roll);
                FireGroup_ScheduledReportsRepository.Instance.CreateRecord(b, roll);
                FireGroup_ScheduledReportsRepository.Instance.CreateRecord(b, visitors);
                FireGroup_ScheduledReportsRepository.Instance.CreateRecord(c, rota);

                // The alarm starts on terminal T1, the alarm terminal.
                TerminalEventsRepository.Instance.ProcessFireAlarmStartEvent("T1", new DateTime(2026, 5, 4, 10, 0, 0));
                // Reads the queued schedule ids sorted, so the assertions can compare sets of ids.
                Func<int[]> queue = () => SchedulesQueuedRepository.Instance.GetListAllSchedulesQueued().Select(q => q.data.SCQ_SCD_Id.Value).OrderBy(x => x).ToArray();
                // Roll call, held by two groups, is queued once, visitors once, and rota is not
                // queued, since group C holds T1 with its last flag N.
                Assert.Equal(new[] { roll, visitors }, queue());
                Assert.All(SchedulesQueuedRepository.Instance.GetListAllSchedulesQueued(), q => Assert.Equal("Immediate", q.data.SCQ_Status));
                // Stopping the alarm leaves the queue as it was: nothing is added or removed.
                TerminalEventsRepository.Instance.ProcessFireAlarmStopEvent("T1", new DateTime(2026, 5, 4, 10, 5, 0));
                Assert.Equal(new[] { roll, visitors }, queue());
            }
        }
    }
}
