using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>The access-control repositories: profiles and person exceptions, fire groups, terminals, users.</summary>
    public class AccessControlRepositoryTests
    {
        [Fact]
        public void AccessProfileLinesAndPersonExceptionsAreListedSavedAndRemoved()
        {
            using (new Database())
            {
                new AccessProfilesDTO { ACP_Code = "P1", ACP_Name = "Office" }.Save();
                new AccessLevelsDTO { ACS_Code = "L1", ACS_Name = "Main doors" }.Save();
                new AccessLevelsDTO { ACS_Code = "L2", ACS_Name = "Labs" }.Save();
                new AccessProfileLevelsDTO { APL_ACP_Code = "P1", APL_ACS_Code = "L1", APL_Active = 'Y' }.Save();
                new AccessProfileLevelsDTO { APL_ACP_Code = "P2", APL_ACS_Code = "L2", APL_Active = 'Y' }.Save();
                new TerminalsDTO { TER_Code = "T1", TER_Name = "Front door" }.Save();
                new ZonesDTO { ZON_Id = 1, ZON_Code = "Z1", ZON_Name = "Ground floor" }.Save();
                new SchedulesDTO { SCH_Code = "S1", SCH_Description = "Office hours" }.Save();
                new AccessLevelDetailsDTO { ALD_Code = 1, ALD_ACS_Code = "L1", ALD_TER_Code = "T1", ALD_SCH_Code = "S1" }.Save();
                new AccessLevelDetailsDTO { ALD_Code = 2, ALD_ACS_Code = "L1", ALD_ZON_Code = "Z1" }.Save();
                new AccessLevelDetailsDTO { ALD_Code = 3, ALD_ACS_Code = "L2", ALD_TER_Code = "T1" }.Save();

                var lines = Access_Profiles_Access_Levels_Zones_TerminalsRepository.Instance.GetListAllForAccessProfile("P1").Select(x => x.data).ToList();
                Assert.Equal(new[] { "Front door", null }, lines.Select(x => x.TER_Name));
                Assert.Equal(new[] { null, "Ground floor" }, lines.Select(x => x.ZON_Name));
                Assert.Equal("Office hours", lines[0].SCH_Description);
                Assert.All(lines, x => Assert.Equal("Main doors", x.ACS_Name));

                int person = PersonRepository.Instance.CreateOrGetPersonRecord(PersonType.Contractor, 7);
                Assert.Equal(person, PersonRepository.Instance.CreateOrGetPersonRecord(PersonType.Contractor, 7));
                Assert.NotEqual(person, PersonRepository.Instance.CreateOrGetPersonRecord(PersonType.Visitor, 7));

                // Ad hoc access on the person's own hours: a contractor without a profile gains access control.
                var adhoc = new Person_Access_Exceptions_Schedules(new Person_Access_Exceptions_SchedulesDTO("L2", null, "T1"));
                adhoc.data.PAS_Mon_Start = new DateTime(1900, 1, 1, 7, 0, 0);
                Person_Access_ExceptionsRepository.Instance.SaveRecordAdhocFromPerson_Access_Exceptions_Schedules(adhoc, PersonType.Contractor, 7);
                adhoc.data.PAS_Mon_Start = new DateTime(1900, 1, 1, 9, 0, 0);
                Person_Access_ExceptionsRepository.Instance.SaveRecordAdhocFromPerson_Access_Exceptions_Schedules(adhoc, PersonType.Contractor, 7);
                Assert.True(ContractorsRepository.Instance.HasAccessControl(7));
                var stored = Person_Access_Exceptions_SchedulesRepository.Instance.GetListAllForPersonTypeAndClockNumber(PersonType.Contractor, 7, 'A').Single().data;
                Assert.Equal(new object[] { "L2", "T1", person, 9 }, new object[] { stored.PAE_ACS_Code, stored.PAE_TER_Code, stored.PAE_PER_Id, stored.PAS_Mon_Start.Value.Hour });
                Assert.Equal(1, DataLayer.GetDataLayer.GetCount<Person_Access_SchedulesDTO>());

                // A profile line kept on its named schedule, then disabled for a period.
                var line = new Person_Access_Exceptions_Schedules(new Person_Access_Exceptions_SchedulesDTO("L1", null, "T1"));
                line.data.PAE_SCH_Code = "S1";
                Person_Access_ExceptionsRepository.Instance.SaveRecordAccessProfileFromPerson_Access_Exceptions_Schedules(line, PersonType.Contractor, 7);
                line.data.PAE_IsDisabled = 'Y';
                line.data.PAE_ExpiryDate = new DateTime(2026, 6, 30);
                Person_Access_ExceptionsRepository.Instance.UpdateDisabledStartExpiry(line, line.data.PAE_Id);
                var profileLine = Person_Access_Exceptions_SchedulesRepository.Instance.GetInstance(line.data.PAE_Id);
                Assert.Equal(new object[] { 'P', "Office hours", 'Y', new DateTime(2026, 6, 30), null },
                    new object[] { profileLine.PAE_Type, profileLine.SCH_Description, profileLine.PAE_IsDisabled, profileLine.PAE_ExpiryDate, profileLine.PAE_PAS_Id });

                // The same line on the person's own hours instead.
                line.data.PAS_Tue_Finish = new DateTime(1900, 1, 1, 17, 0, 0);
                Person_Access_ExceptionsRepository.Instance.SaveRecordProfileFromPerson_Access_Exceptions_Schedules(line, PersonType.Contractor, 7);
                profileLine = Person_Access_Exceptions_SchedulesRepository.Instance.GetInstance(line.data.PAE_Id);
                Assert.Equal(new object[] { null, 17 }, new object[] { profileLine.PAE_SCH_Code, profileLine.PAS_Tue_Finish.Value.Hour });
                Assert.Equal(2, DataLayer.GetDataLayer.GetCount<Person_Access_ExceptionsDTO>());

                Person_Access_ExceptionsRepository.Instance.DeleteRecord(adhoc.data.PAE_Id);
                Assert.False(ContractorsRepository.Instance.HasAccessControl(7));
                Assert.Single(Person_Access_Exceptions_SchedulesRepository.Instance.GetListAllForPersonTypeAndClockNumber(PersonType.Contractor, 7, 'P'));
            }
        }

        [Fact]
        public void FireGroupOfTwoDoorsIsEditedOpenedClosedAndReported()
        {
            using (new Database())
            {
                int group = new FireGroup_DefDTO { FGD_Name = "Block A" }.Save().FGD_ID;
                int front = new TerminalsDTO { TER_Code = "T1", TER_Name = "Front" }.Save().TER_Key;
                int back = new TerminalsDTO { TER_Code = "T2", TER_Name = "Back" }.Save().TER_Key;
                int side = new TerminalsDTO { TER_Code = "T3", TER_Name = "Side" }.Save().TER_Key;

                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(group, new List<Tuple<int, string, string>> {
                    Tuple.Create(front, "Y", "N"), Tuple.Create(back, "N", "N"), Tuple.Create(side, "N", "N") });
                FireGroup_MembersRepository.Instance.FireGroup_MembersBatchAddEditDelete(group, new List<Tuple<int, string, string>> {
                    Tuple.Create(front, "Y", "N"), Tuple.Create(back, "N", "Y") });
                var members = FireGroup_MembersTerminalsRepository.Instance.GetListFireGroup_MembersTerminals(group).Select(x => x.data).ToList();
                Assert.Equal(new[] { "T1", "T2" }, members.Select(x => x.TER_Code));
                Assert.Equal(new char?[] { 'N', 'Y' }, members.Select(x => x.FGM_Trigger_Reports));

                TerminalEventsRepository.Instance.ProcessFireAlarmStartEvent("T1", new DateTime(2026, 3, 2, 10, 0, 0));
                Assert.True(FireGroup_DefRepository.Instance.CheckFireGroupTerminalActive(back));
                TerminalEventsRepository.Instance.ProcessFireAlarmStopEvent("T1", new DateTime(2026, 3, 2, 10, 5, 0));
                foreach (int door in new[] { front, back })
                {
                    Assert.True(FMS_TasksRepository.Instance.TaskExists("OpenRelay", door));
                    Assert.True(FMS_TasksRepository.Instance.TaskExists("CloseRelay", door));
                }
                Assert.False(FMS_TasksRepository.Instance.TaskExists("OpenRelay", side));

                int report = new SavedReportIdDTO { SRP_Description = "Roll call" }.Save().SRP_Id;
                int output = new FireGroup_ReportsDTO { FGR_FGD_Id = group, FGR_SRP_Id = report }.Save().FGR_ID;
                new FireGroup_ReportsDTO { FGR_FGD_Id = group + 1, FGR_SRP_Id = report }.Save();
                Assert.True(FireGroup_ReportsRepository.Instance.CheckFireGroup_ReportsIDExists(output));
                Assert.False(FireGroup_ReportsRepository.Instance.CheckFireGroup_ReportsIDExists(output + 2));
                var saved = FireGroup_ReportsSavedRepository.Instance.GetListFireGroup_ReportsSaved(group).Single().data;
                Assert.Equal(new object[] { output, "Roll call" }, new object[] { saved.FGR_ID, saved.SRP_Description });

                FireGroup_MembersRepository.Instance.DeleteAllForFireGroupID(group);
                Assert.Empty(FireGroup_MembersTerminalsRepository.Instance.GetListFireGroup_MembersTerminals(group));
            }
        }

        [Fact]
        public void TerminalDownloadTimesNumbersLogonsAndSiteCodesAreKept()
        {
            using (new Database())
            {
                int nightly = new DownloadTimesDTO { dlt_type = "C", dlt_day = "Mon", dlt_time = new DateTime(1900, 1, 1, 2, 30, 0), DLD_Group_Description = "Nightly" }.Save().dlt_id;
                int early = new DownloadTimesDTO { dlt_type = "E", dlt_day = "Mon", dlt_time = new DateTime(1900, 1, 1, 1, 0, 0), DLD_Group_Description = "Early" }.Save().dlt_id;
                new DownloadTimesDTO { dlt_type = "X", dlt_day = "Tue", dlt_time = new DateTime(1900, 1, 1, 2, 30, 0), DLD_Group_Description = "Other" }.Save();
                Assert.Equal(new[] { early, nightly }, DownloadTimesRepository.Instance.GetListDownloadTimesByDownloadTypeList(new List<char> { 'C', 'E' }).Select(x => x.data.dlt_id));
                Assert.True(DownloadTimesRepository.Instance.CheckDownloadDescriptionExists(early, "Nightly"));
                Assert.False(DownloadTimesRepository.Instance.CheckDownloadDescriptionExists(nightly, "Nightly"));
                Assert.True(DownloadTimesRepository.Instance.CheckDownloadTimeExists(0, new DateTime(2026, 5, 5, 2, 30, 0), "Mon"));
                Assert.False(DownloadTimesRepository.Instance.CheckDownloadTimeExists(nightly, new DateTime(2026, 5, 5, 2, 30, 0), "Mon"));
                Assert.False(DownloadTimesRepository.Instance.CheckDownloadTimeExists(0, new DateTime(2026, 5, 5, 2, 31, 0), "Mon"));

                new DownloadTimes_DetailDTO { DLT_FK_ID = nightly, DLD_TER_Code = "T2" }.Save();
                new DownloadTimes_DetailDTO { DLT_FK_ID = nightly, DLD_TER_Code = "T1" }.Save();
                new DownloadTimes_DetailDTO { DLT_FK_ID = early, DLD_TER_Code = "T1" }.Save();
                Assert.Equal(new[] { "T1", "T2" }, DownloadTimes_DetailRepository.Instance.GetListDownloadTimes_DetailByDLT_FK_Id(nightly).Select(x => x.data.DLD_TER_Code));
                Assert.Equal(new[] { nightly, early }, DownloadTimes_DetailRepository.Instance.GetListDownloadTimes_DetailByTER_Code("T1").Select(x => x.data.DLT_FK_ID));
                DownloadTimes_DetailRepository.Instance.DeleteDownloadTimes_DetailByDLT_FK_Id(nightly);
                DownloadTimesRepository.Instance.DeleteDownloadTimesByDLT_Id(nightly);
                Assert.Equal(new[] { early }, DownloadTimes_DetailRepository.Instance.GetListDownloadTimes_DetailByTER_Code("T1").Select(x => x.data.DLT_FK_ID));
                Assert.Equal(new[] { early }, DownloadTimesRepository.Instance.GetListDownloadTimesByDownloadTypeList(new List<char> { 'C', 'E' }).Select(x => x.data.dlt_id));

                new MobileNumbersDTO { MOB_TER_Code = "T1", MOB_Number = "07700 900001" }.Save();
                new MobileNumbersDTO { MOB_TER_Code = "T2", MOB_Number = "07700 900002" }.Save();
                MobileNumbersRepository.Instance.DeleteMobileNumbersByTerminalCode("T2");
                Assert.Equal(new[] { "07700 900001" }, MobileNumbersRepository.Instance.GetListMobileNumbersByTerminalCode("T1").Select(x => x.data.MOB_Number));
                Assert.Empty(MobileNumbersRepository.Instance.GetListMobileNumbersByTerminalCode("T2"));

                new Terminals_UserDTO { TEU_TER_Code = "T1", TEU_Username = "gate", TEU_Password = "s3cret" }.Save();
                string terminal;
                Assert.True(Terminal_UserRepository.Instance.ValidateLogon("gate", "s3cret", out terminal));
                Assert.Equal("T1", terminal);
                Assert.False(Terminal_UserRepository.Instance.ValidateLogon("gate", "wrong", out terminal));

                var first = new Terminals_SettingsDTO { TSET_Site_Code = 20 };
                first.Save();
                new Terminals_SettingsDTO { TSET_Site_Code = 10 }.Save();
                Assert.Equal(20, Terminals_SettingsRepository.Instance.GetTerminals_Settings().data.TSET_Site_Code);
                Assert.Equal(new[] { 10, 20 }, Terminals_SettingsRepository.Instance.GetListTerminals_Settings().Select(x => x.data.TSET_Site_Code));
                Assert.True(Terminals_SettingsRepository.Instance.CheckTerminalsSettingsSiteCodeExists(first.TSET_ID, 10));
                Assert.False(Terminals_SettingsRepository.Instance.CheckTerminalsSettingsSiteCodeExists(first.TSET_ID, 20));
                new EmployeesDTO { EMP_ClockNumber = 1, EMP_CardSet = first.TSET_ID, EMP_CardSetRawBadge = first.TSET_ID }.Save();
                new ContractorsDTO { CON_CardSet = first.TSET_ID }.Save();
                new ContractorsDTO { CON_CardSet = first.TSET_ID + 1 }.Save();
                Assert.Equal(3, Terminals_SettingsRepository.Instance.CountBadgeUseBySiteCode(first.TSET_ID));
            }
        }

        [Fact]
        public void SubAdminSettingsSingleSignOnAndHistoryFollowTheUser()
        {
            using (new Database())
            {
                User_SubAdminRepository.Instance.User_SubAdminBatchAddEditDelete("ann", new List<KeyValuePair<User_SubAdminSettingsType, string>> {
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UACTRL, "Y"),
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UNOTES, "Y"),
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.URCU1, "N") });
                User_SubAdminRepository.Instance.User_SubAdminBatchAddEditDelete("ann", new List<KeyValuePair<User_SubAdminSettingsType, string>> {
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UNOTES, "") });
                User_SubAdminRepository.Instance.User_SubAdminBatchAddEditDelete("bob", new List<KeyValuePair<User_SubAdminSettingsType, string>> {
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UNOTES, "Y") });
                Assert.Equal(new[] { "UACTRL:Y", "URCU1:N" }, User_SubAdminRepository.Instance.GetListAllForUser("ann").Select(x => x.data.USA_Type + ":" + x.data.USA_Code));

                new Users_SSODTO { USR_Name = "ann", USR_SSO_Name = @"CORP\ann" }.Save();
                iTimeSettingsHelper.SetiTimeUserName("ann");
                try
                {
                    Assert.True(User_SubAdminRepository.Instance.IsEnabled(User_SubAdminSettingsType.UACTRL));
                    Assert.False(User_SubAdminRepository.Instance.IsEnabled(User_SubAdminSettingsType.URCU1));
                    Assert.False(User_SubAdminRepository.Instance.IsEnabled(User_SubAdminSettingsType.UNOTES));
                    Assert.Equal(@"CORP\ann", Users_SSORepository.Instance.GetWindowsUsername());
                }
                finally
                {
                    iTimeSettingsHelper.SetiTimeUserName("");
                }

                User_SubAdminRepository.Instance.DeleteAllByUser("ann");
                Assert.Empty(User_SubAdminRepository.Instance.GetListAllForUser("ann"));
                Assert.Single(User_SubAdminRepository.Instance.GetListAllForUser("bob"));

                new P2P_Authentication_HistoryDTO { P2PAH_Users_Usrname = "ann", P2PAH_Datestamp = DateTime.Now, P2PAH_Action = 'L' }.Save();
                new P2P_Authentication_HistoryDTO { P2PAH_Users_Usrname = "bob", P2PAH_Datestamp = DateTime.Now, P2PAH_Action = 'L' }.Save();
                P2P_Authentication_HistoryRepository.Instance.DeleteAllByUser("ann");
                Assert.Equal(new[] { "bob" }, DataLayer.GetDataLayer.GetObjectList<P2P_Authentication_HistoryDTO>().Select(x => x.P2PAH_Users_Usrname));
            }
        }
    }
}
