/*
 * Checks logons, decides whether to show a licence-expiry warning, tags the SQL session with the
 * user name, and reads user rows. ValidateLogon first stores the entered name and turns support
 * mode off. It accepts a user whose password hash matches, or a blank name with no user row whose
 * password equals the time-based PIN from GetSupportPinCode. The NOLOGON and system-mode checks
 * then get the final say. CheckToShowLicenceWarningScreen and SetSQLUserContextInfo both read the
 * stored user name through iTimeSettingsHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Summary description for UsersRepository.
    /// </summary>
    public sealed class UsersRepository : IUsersRepository
    {
        private static volatile IUsersRepository instance;
        private static object syncRoot = new System.Object();

        /// <summary>
        /// With no access modifier the constructor is private, so callers reach the class only
        /// through Instance.
        /// </summary>
        UsersRepository() { }

        public static IUsersRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new UsersRepository();
                        }
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #region Methods

        #region Side-Effects

        public bool ValidateLogon(string userName, string password, bool ignorePassword, bool showMessage = true)
        {
            bool success = false;
            // The name and support mode are set before any check, so even a failed attempt leaves
            // the entered name stored and support mode off. The User_KVP lookups below are passed
            // only a type.
            iTimeSettingsHelper.SetiTimeUserName(userName);
            iTimeSettingsHelper.SetiTimeSupportMode(false);
            Users user = new Users(userName);
            if (user.HasData())
            {
                // With ignorePassword set, any existing user passes without a hash comparison.
                // Otherwise the password is hashed with Cryptography.HashString and compared as a
                // string with USR_Pass.
                if (ignorePassword || user.data.USR_Pass == Cryptography.HashString(password))
                {
                    success = true;
                }
            }
            else
            {
                //if no username is entered, this is an attempt to logon to support mode
                if (string.IsNullOrWhiteSpace(userName) && (password == GetSupportPinCode()))
                {
                    // Support mode is switched on only on this path, where no user row exists; a
                    // name made only of spaces counts as blank.
                    success = true;
                    iTimeSettingsHelper.SetiTimeSupportMode(true);
                }
            }
            //user not allowed to logon
            User_KVP noLogon = User_KVPRepository.Instance.GetByUserNameAndType("NOLOGON");
            // This check and the next can only turn success off, never on, so they also apply to
            // the support path. NOLOGON blocks the logon only when its code is exactly "Y".
            if (noLogon.HasData() && noLogon.data.UKV_Code == "Y")
            {
                success = false;
            }

            //support mode is on, only users with MAINTUSER can login
            if (AdminRepository.Instance.GetAdminValue(ADMINSettingEnabled.ISYSMODE) == "1")
            {
                // While the admin ISYSMODE value is "1", a missing MAINTUSER row or any code other
                // than "Y" fails the logon.
                User_KVP maintUser = User_KVPRepository.Instance.GetByUserNameAndType("MAINTUSER");
                if (!maintUser.HasData() || maintUser.data.UKV_Code != "Y")
                {
                    success = false;
                }
            }

            // With showMessage false, the caller gets false back and no message is raised through
            // LanguageHelper.
            if (showMessage && !success)
            {
                LanguageHelper.RaiseException("Logon Unsuccessful", "");
            }
            return success;
        }
        /// <summary>
        /// Shows the warning only when the licence is in its grace period, the current user has a
        /// row, and USR_LicenceWarning is anything but 'N'. It is then shown if the
        /// ExpiryDateReminder setting is missing or does not parse as a date. A parsed date shows
        /// it only once now is past that date, so a reminder set for tomorrow hides the warning
        /// until then.
        /// </summary>
        public bool CheckToShowLicenceWarningScreen()
        {
            bool toShow = false;
            if (DBXConfigRepository.Instance.IsLicenceExpiryDateInGracePeriod())
            {
                Users u = new Users(iTimeSettingsHelper.GetiTimeUserName());
                if (u.HasData())
                {
                    if (u.data.USR_LicenceWarning != 'N')
                    {
                        //licence is expiring soon, this needs to be checked

                        User_AppSettings uas = User_AppSettingsRepository.Instance.GetBySettings(User_AppSettingsType.Section, "ExpiryDateReminder");
                        if (uas.HasData())
                        {
                            DateTime remindBefore;
                            if (DateTime.TryParse(uas.data.UAS_SettingData, out remindBefore))
                            {
                                // TotalDays > 0 is true as soon as now is any moment after the
                                // stored time, not only a full day later.
                                if ((DateTime.Now - remindBefore).TotalDays > 0)
                                {
                                    toShow = true;
                                }
                            }
                            else
                            {
                                toShow = true;
                            }
                        }
                        else
                        {
                            toShow = true;
                        }
                    }
                }
            }
            return toShow;
        }

        #region Users
        public void SetSQLUserContextInfo()
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            // Sets the connection's SQL Server CONTEXT_INFO to the text "USR_Name:" followed by
            // the user name, cast to at most 100 bytes, so a long name is cut off. Later
            // statements on the same session, such as triggers, can read that value.
            string command = "DECLARE @VB_Parameter_Of_UserName VARCHAR(100) = @username;" +
                "DECLARE @CIBag VARBINARY(100) = CAST('USR_Name:' + @VB_Parameter_Of_UserName AS VARBINARY(100));" +
                "SET CONTEXT_INFO @CIBag";

            GetDataLayer.ExecuteRawQuery(command, parameters.ToArray());
        }
        #endregion
        #endregion Side-Effects

        #region Get

        #region Users
        public bool CheckUserNameExists(string userName)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", userName, DataParameter.ParamDirection.Input));
            string where = "WHERE USR_Name = @userName";
            // Any non-zero count means a row with exactly this name already exists.
            if (GetDataLayer.GetCount<UsersDTO>(null, where, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }
        public int GetCountOfRCUUsers()
        {
            // Counts users whose USR_Clock_No is not 0. Rows with a null clock number are not
            // counted either, because NULL <> 0 is not true.
            string where = "WHERE USR_Clock_No <> 0";
            return GetDataLayer.GetCount<UsersDTO>(null, where);
        }

        public List<Users> GetListAllUsers()
        {
            return GetDataLayer.GetObjectList<UsersDTO>().Wrap();
        }
        public List<UsersCore> GetListAllUsersCore()
        {
            return GetDataLayer.GetObjectList<UsersCoreDTO>().Wrap();
        }
        #endregion

        private string GetSupportPinCode()
        {
            string licenceName = DBXConfigRepository.Instance.GetValueByKeyWithDefault(DBXLicenceType.Licence_CompanyName, "");
            // Rounds the local time down to its quarter hour: the start of the hour plus 15
            // minutes for each of the 15, 30 and 45 thresholds passed. So 10:37 becomes 10:30 and
            // 10:50 becomes 10:45, and the PIN changes every 15 minutes.
            DateTime currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            int minute = DateTime.Now.Minute;
            if (minute >= 15)
            {
                currentDate = currentDate.AddMinutes(15);
            }
            if (minute >= 30)
            {
                currentDate = currentDate.AddMinutes(15);
            }
            if (minute >= 45)
            {
                currentDate = currentDate.AddMinutes(15);
            }

            // Combines the company name and the rounded time, formatted as yyyyMMddTHHmm, in
            // brackets. The text is hashed once per character of the name, so a seven-character
            // name hashes it seven times.
            string inputString = $"[{licenceName}][{currentDate:yyyyMMddTHHmm}]";
            string newString;
            for (int i = 0; i < licenceName.Length; i++)
            {
                inputString = Cryptography.HashString(inputString);
            }
            newString = "";
            // Keeps only the decimal digits of the hashed text, in their original order; letters
            // and symbols are dropped.
            for (int i = 0; i < inputString.Length; i++)
            {
                int foo = 0;
                if (int.TryParse(inputString.Substring(i, 1), out foo))
                {
                    newString = newString + foo.ToString();
                }
            }
            // Pads the digits with a fixed string and keeps the first 12 characters, so the PIN is
            // 12 characters long even when the hash yields fewer digits.
            return (newString + "239410875126").Substring(0, 12);
        }

        public Users GetUserDetails(string userName)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", userName, DataParameter.ParamDirection.Input));
            // The variable named command holds only a WHERE clause, which GetObject applies to the
            // Users table.
            string command = "WHERE USR_Name = @userName";
            return GetDataLayer.GetObject<UsersDTO>(null, null, null, command, null, parameters.ToArray()).Wrap();
        }

        #endregion
        #endregion
    }
}
