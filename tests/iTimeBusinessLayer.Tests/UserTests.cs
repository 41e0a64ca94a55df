/*
 * These tests cover logon, user listing, per-user app settings, permissions and sub-admin flags,
 * single sign-on names, authentication history, self-service and main sessions, and licence
 * validation, each against a Database opened in a using block. The shared Users batch seeds three
 * users with differing roles, clock numbers and licence-warning flags, and several tests build on
 * it. Repositories that act for "the current user" read the name set through iTimeSettingsHelper,
 * so the tests switch it between calls to show which rows belong to whom. No licence key is
 * stored, so every licence check is expected to refuse. Most checks are called both with false,
 * which returns false, and without an argument, which throws with a specific message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using Xunit;

namespace iTimeBusinessLayer.Tests
{
    /// <summary>Users and their logon, settings and permissions; sessions; the licence checks (no key is made: they refuse).</summary>
    public class UserTests
    {
        /// <summary>
        /// Three users: ann is an administrator with password "secret" and licence warnings on; bob
        /// is not an administrator, has clock 7 and password "pa55" with warnings on; cy has clock
        /// 8, no password and warnings off. Passwords are stored as Cryptography.HashString values,
        /// and ValidateLogon is expected to accept the plain text.
        /// </summary>
        private static string Users => "INSERT INTO Users (USR_Name, USR_Full_Name, USR_Pass, USR_Administrator, USR_Employees, USR_Clock_No, USR_LicenceWarning) VALUES"
            + $" ('ann', 'Ann Lee', '{Cryptography.HashString("secret")}', 'Y', 'Y', 0, 'Y'), ('bob', 'Bob Ray', '{Cryptography.HashString("pa55")}', 'N', 'N', 7, 'Y'), ('cy', 'Cy Old', NULL, 'N', 'N', 8, 'N');";

        [Fact]
        public void AUserLogsOnWithTheirPasswordUnlessBarredOrInMaintenance()
        {
            using (var db = new Database())
            {
                db.Execute(Users);
                var users = UsersRepository.Instance;

                Assert.True(users.ValidateLogon("ann", "secret", false));
                // A successful logon also makes ann the current user name.
                Assert.Equal("ann", iTimeSettingsHelper.GetiTimeUserName());
                // A wrong password with false as the fourth argument returns false. An unknown
                // user through the three-argument overload throws "Logon Unsuccessful" instead.
                Assert.False(users.ValidateLogon("ann", "wrong", false, false));
                Assert.Equal("Logon Unsuccessful", Assert.ThrowsAny<Exception>(() => users.ValidateLogon("dan", "secret", false)).Message);
                // With true as the third argument, bob logs on even with an empty password.
                Assert.True(users.ValidateLogon("bob", "", true));

                // A NOLOGON key of "Y" bars bob even with his correct password.
                User_KVPRepository.Instance.User_KVPBatchAddEditDelete("bob", new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("NOLOGON", "Y") });
                Assert.False(users.ValidateLogon("bob", "pa55", false, false));
                // With ISYSMODE set to '1' in Admin, even the administrator ann is refused until
                // her MAINTUSER key is "Y".
                db.Execute("INSERT INTO Admin (ADM_Key, ADM_Value) VALUES ('ISYSMODE', '1');");
                Assert.False(users.ValidateLogon("ann", "secret", false, false));
                User_KVPRepository.Instance.User_KVPBatchAddEditDelete("ann", new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("MAINTUSER", "Y") });
                Assert.True(users.ValidateLogon("ann", "secret", false, false));
            }
        }

        [Fact]
        public void UsersAreCheckedCountedAndListed()
        {
            using (var db = new Database())
            {
                db.Execute(Users);
                var users = UsersRepository.Instance;

                Assert.True(users.CheckUserNameExists("bob"));
                Assert.False(users.CheckUserNameExists("dan"));
                // Two of the three seeded users are counted as remote-clocking users.
                Assert.Equal(2, users.GetCountOfRCUUsers());
                Assert.Equal(new[] { "ann", "bob", "cy" }, users.GetListAllUsers().Select(u => u.data.USR_Name).OrderBy(n => n));
                // The core list still carries full names, as the sort on USR_Full_Name shows.
                Assert.Equal(new[] { "Ann Lee", "Bob Ray", "Cy Old" }, users.GetListAllUsersCore().Select(u => u.data.USR_Full_Name).OrderBy(n => n));
                Assert.Equal("Bob Ray", users.GetUserDetails("bob").data.USR_Full_Name);
                // No remote-clocking licences are set: none remain, whoever asks.
                Assert.Equal(0, AdminRepository.Instance.GetRemainingRCULicenceCount("ann"));
            }
        }

        [Fact]
        public void AUsersAppSettingsAreSavedReadAndDeletedForThemOnly()
        {
            using (new Database())
            {
                var settings = User_AppSettingsRepository.Instance;
                // Settings are keyed on the current user as well as the type and name. So ann's
                // Section and SMGUI rows named "Grid" and bob's Section "Grid" are three separate
                // rows.
                iTimeSettingsHelper.SetiTimeUserName("ann");
                settings.SaveSettings(User_AppSettingsType.Section, "Grid", "wide");
                settings.SaveSettings(User_AppSettingsType.SMGUI, "Grid", "tall");
                iTimeSettingsHelper.SetiTimeUserName("bob");
                settings.SaveSettings(User_AppSettingsType.Section, "Grid", "narrow");

                // Read as bob, so his value "narrow" comes back, not ann's "wide".
                Assert.Equal("narrow", settings.GetBySettings(User_AppSettingsType.Section, "Grid").data.UAS_SettingData);
                settings.DeleteSettings(User_AppSettingsType.Section, "Grid");
                // The ?. lets the assertion pass whether the lookup returns null or an object with
                // null data.
                Assert.Null(settings.GetBySettings(User_AppSettingsType.Section, "Grid")?.data);
                iTimeSettingsHelper.SetiTimeUserName("ann");
                // Deleting bob's row left both of ann's rows intact.
                Assert.Equal("wide", settings.GetBySettings(User_AppSettingsType.Section, "Grid").data.UAS_SettingData);
                Assert.Equal("tall", settings.GetBySettings(User_AppSettingsType.SMGUI, "Grid").data.UAS_SettingData);
            }
        }

        [Fact]
        public void AUsersPermissionsAreReplacedAndListedWithTheirNames()
        {
            using (var db = new Database())
            {
                // The surname is seeded with trailing spaces, to show the listed description trims
                // them.
                db.Execute("INSERT INTO Companies (CMP_Code, CMP_Name) VALUES ('C1', 'Bakery');"
                    + "INSERT INTO Departments (DEP_Code, DEP_Name) VALUES ('D1', 'Stores');"
                    + "INSERT INTO [Cost Centres] (CC_Code, CC_Name) VALUES ('A', 'Ovens');"
                    + "INSERT INTO Employees (EMP_ClockNumber, EMP_Forename, EMP_Surname) VALUES (7, 'Ann', 'Lee  ');");
                var permissions = UserPermissionsRepository.Instance;
                // Bob's C9 permission should vanish when the batch replaces his set, while cy's C1
                // permission is another user's and must survive.
                permissions.Add("bob", "CMP", "C9");
                permissions.Add("cy", "CMP", "C1");

                permissions.UserPermissionsBatchAddEditDelete("bob", new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("CMP", "C1"), new KeyValuePair<string, string>("DEP", "D1"),
                    new KeyValuePair<string, string>("CC", "A"), new KeyValuePair<string, string>("EMP", "7"),
                });
                // Codes are replaced by names. The employee shows as "Lee, A (7)": surname
                // trimmed, forename cut to its initial, clock number in brackets. The list is
                // compared unsorted, so it comes back ordered by type description.
                Assert.Equal(new[] { "An Employee: Lee, A (7)", "Company: Bakery", "Cost Centre: Ovens", "Department: Stores" },
                    permissions.GetListAllUserPermissionsWithDescriptionByUser("bob").Select(p => p.data.USP_Type_Description + ": " + p.data.USP_Code_Description));

                permissions.DeleteAllByUser("bob");
                Assert.Empty(permissions.GetListAllUserPermissionsWithDescriptionByUser("bob"));
                Assert.Single(permissions.GetListAllUserPermissionsWithDescriptionByUser("cy"));
            }
        }

        [Fact]
        public void SubAdminSettingsSingleSignOnAndHistoryFollowTheUser()
        {
            using (new Database())
            {
                // The second batch gives UNOTES an empty value, which removes ann's UNOTES row
                // rather than storing an empty one. Bob's row is separate.
                User_SubAdminRepository.Instance.User_SubAdminBatchAddEditDelete("ann", new List<KeyValuePair<User_SubAdminSettingsType, string>> {
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UACTRL, "Y"),
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UNOTES, "Y"),
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.URCU1, "N") });
                User_SubAdminRepository.Instance.User_SubAdminBatchAddEditDelete("ann", new List<KeyValuePair<User_SubAdminSettingsType, string>> {
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UNOTES, "") });
                User_SubAdminRepository.Instance.User_SubAdminBatchAddEditDelete("bob", new List<KeyValuePair<User_SubAdminSettingsType, string>> {
                    new KeyValuePair<User_SubAdminSettingsType, string>(User_SubAdminSettingsType.UNOTES, "Y") });
                // Compared unsorted: UACTRL then URCU1, with UNOTES gone.
                Assert.Equal(new[] { "UACTRL:Y", "URCU1:N" }, User_SubAdminRepository.Instance.GetListAllForUser("ann").Select(x => x.data.USA_Type + ":" + x.data.USA_Code));

                new Users_SSODTO { USR_Name = "ann", USR_SSO_Name = @"CORP\ann" }.Save();
                iTimeSettingsHelper.SetiTimeUserName("ann");
                try
                {
                    // IsEnabled reads the current user's rows: "Y" gives true, "N" gives false,
                    // and a missing row (UNOTES) also gives false.
                    Assert.True(User_SubAdminRepository.Instance.IsEnabled(User_SubAdminSettingsType.UACTRL));
                    Assert.False(User_SubAdminRepository.Instance.IsEnabled(User_SubAdminSettingsType.URCU1));
                    Assert.False(User_SubAdminRepository.Instance.IsEnabled(User_SubAdminSettingsType.UNOTES));
                    // The Windows name comes back from the SSO row saved for the current user.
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
                // Deleting ann's history leaves only bob's row in the table.
                Assert.Equal(new[] { "bob" }, DataLayer.GetDataLayer.GetObjectList<P2P_Authentication_HistoryDTO>().Select(x => x.P2PAH_Users_Usrname));
            }
        }

        [Fact]
        public void ASelfServiceSessionIsRefusedWithoutTheLicence()
        {
            using (var db = new Database())
            {
                // Ann is active. Bob's left date is today's UTC date at midnight. Cy has no
                // employee row.
                db.Execute("INSERT INTO Employees (EMP_ClockNumber, EMP_SS_DirectoryIdentifier, EMP_SS_Employee, EMP_Left_Date) VALUES (7, 'ann@x', 'Y', NULL), (8, 'bob@x', 'Y', '"
                    + DateTime.UtcNow.ToString("yyyy-MM-dd") + " 00:00:00');");
                var sessions = SessionRepository.Instance;

                // No self-service licence is stored, so ann is refused and no session row is
                // written.
                Assert.Null(sessions.Start("ann@x", out string response, out var employee));
                Assert.Equal("You are not licenced to use Self Service.", response);
                Assert.Equal(0, DataLayer.GetDataLayer.GetCount<Data.SelfService.SessionDTO>());
                // Cy and bob get their own messages rather than the licence refusal. So the
                // employee lookup and the left-date check run before the licence check.
                Assert.Null(sessions.Start("cy@x", out response, out employee));
                Assert.Equal("Unable to find employee.", response);
                Assert.Null(sessions.Start("bob@x", out response, out employee));
                Assert.Equal("You are no longer eligible to access Self Service.", response);
            }
        }

        [Fact]
        public void AMainSessionIsStartedForAUserAndLapsesWhenIdle()
        {
            using (var db = new Database())
            {
                var sessions = MainSessionRepository.Instance;

                // An empty user name is refused before any session is made.
                Assert.Null(sessions.Start("", 1, out string response));
                Assert.Equal("Invalid user name.", response);
                // The user name becomes SES_Reference and the 2 becomes SES_Product, as the final
                // assertion reads them back.
                var session = sessions.Start("ann", 2, out response);
                // Asking with the session's token and a limit of 20 returns the same session. An
                // unknown token returns null.
                Assert.Equal(session.data.SES_Id, sessions.RequestSession(session.data.SES_Token, 20).data.SES_Id);
                Assert.Null(sessions.RequestSession("no such token", 20));

                // Moving the last contact back to the year 2000 puts the session far past the 20
                // limit. The request then returns null and the session gets an end time, which the
                // GetList filter on SES_End shows.
                db.Execute("UPDATE Session SET SES_LastCommunication = '2000-01-01 00:00:00';");
                Assert.Null(sessions.RequestSession(session.data.SES_Token, 20));
                Assert.Equal(new[] { "ann 2" }, sessions.GetList("WHERE SES_End IS NOT NULL").Select(s => s.data.SES_Reference + " " + s.data.SES_Product));
            }
        }

        [Fact]
        public void WithoutAValidKeyTheLicenceIsRefused()
        {
            using (new Database())
            {
                var licence = DBXConfigRepository.Instance;
                // With no key stored, the check returns false, or without the argument throws the
                // licence message.
                Assert.False(licence.ValidateLicence(false));
                Assert.Equal("Invalid License. Please Call Your System Provider.", Assert.ThrowsAny<Exception>(() => licence.ValidateLicence()).Message);

                licence.SetValueByKey(DBXLicenceType.Licence_CompanyName, "Bakery Ltd");
                licence.SetValueByKey(DBXLicenceType.Licence_Users, "50");
                licence.SetValueByKey(DBXLicenceType.Licence_Key, "0000-1111-2222");
                // Company name, user count, a key and each type from 1 to 4 are set in turn, and
                // none makes the licence valid.
                foreach (var type in new[] { "1", "2", "3", "4" })
                {
                    licence.SetValueByKey(DBXLicenceType.Licence_Type, type);
                    Assert.False(licence.ValidateLicence(false));
                }
                Assert.Empty(licence.GetListLicensedModuleCodes());
                // Stored values are still readable even though the licence is invalid.
                Assert.Equal("Bakery Ltd", licence.GetValueByKeyWithDefault(DBXLicenceType.Licence_CompanyName));
            }
        }

        [Fact]
        public void AnExpiredLicenceAnUnlistedSeatAndAnOldDatabaseAreRefused()
        {
            using (new Database())
            {
                var licence = DBXConfigRepository.Instance;
                licence.SetValueByKey(DBXLicenceType.Licence_ExpiryDate, DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
                // An expiry of yesterday counts as -1 days, which the expiry check refuses.
                Assert.Equal(-1, licence.GetLicenceExpiryDaysCount());
                Assert.False(licence.ValidateLicenceExpiryDate(false));
                Assert.Equal("Your Licence To Use This Application Has Expired.", Assert.ThrowsAny<Exception>(() => licence.ValidateLicenceExpiryDate()).Message);

                Assert.False(licence.ValidateClientSeat(false));
                // The seat refusal names this machine, from Environment.MachineName, in its
                // message.
                Assert.Contains(Environment.MachineName, Assert.Throws<ApplicationException>(() => licence.ValidateClientSeat()).Message);

                Assert.False(licence.ValidateSystemManagerDBVersion(false));
                Assert.False(licence.ValidateDataPath(false));
                Assert.Equal("PathData setting is missing or empty", Assert.ThrowsAny<Exception>(() => licence.ValidateDataPath()).Message);
            }
        }

        [Fact]
        public void TheLicenceWarningShowsInTheGracePeriodUntilTheUserDefersIt()
        {
            using (var db = new Database())
            {
                db.Execute(Users);
                var users = UsersRepository.Instance;
                iTimeSettingsHelper.SetiTimeUserName("bob");
                // Expiry 20 days ahead: bob, who is not an administrator, is not warned, while ann
                // is, since the date falls in the grace period.
                DBXConfigRepository.Instance.SetValueByKey(DBXLicenceType.Licence_ExpiryDate, DateTime.Today.AddDays(20).ToString("yyyy-MM-dd"));
                Assert.False(users.CheckToShowLicenceWarningScreen());
                iTimeSettingsHelper.SetiTimeUserName("ann");
                Assert.True(DBXConfigRepository.Instance.IsLicenceExpiryDateInGracePeriod());
                Assert.True(users.CheckToShowLicenceWarningScreen());
                // A reminder date two days ahead defers ann's warning.
                User_AppSettingsRepository.Instance.SaveSettings(User_AppSettingsType.Section, "ExpiryDateReminder", DateTime.Now.AddDays(2).ToString("yyyy-MM-dd HH:mm:ss"));
                Assert.False(users.CheckToShowLicenceWarningScreen());

                // Moving expiry to 5 days ahead warns bob too. Cy, whose USR_LicenceWarning is
                // 'N', is still not warned.
                DBXConfigRepository.Instance.SetValueByKey(DBXLicenceType.Licence_ExpiryDate, DateTime.Today.AddDays(5).ToString("yyyy-MM-dd"));
                iTimeSettingsHelper.SetiTimeUserName("bob");
                Assert.True(users.CheckToShowLicenceWarningScreen());
                iTimeSettingsHelper.SetiTimeUserName("cy");
                Assert.False(users.CheckToShowLicenceWarningScreen());
            }
        }
    }
}
