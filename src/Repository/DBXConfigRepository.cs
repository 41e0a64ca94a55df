/*
 * Reads and writes key/value configuration rows through Business.DBXConfig and Data.DBXConfigDTO.
 * On top of those reads it builds the licence, expiry, grace-period, database-version, client-seat
 * and data-path checks. Every reader does a fresh DBXConfig lookup per call, so nothing is cached
 * and a value written with SetValueByKey is seen by the next check. ValidateLicence picks a
 * hashing scheme from the Licence_Type value and compares its output with the stored Licence_Key.
 * Each Validate method returns a flag; when showMessage is true and the check fails, it either
 * throws ApplicationException or hands a message to LanguageHelper.RaiseException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DBXConfigRepository : IDBXConfigRepository
    {

        private DBXConfigRepository() { }

        /// <summary>
        /// Lazily created shared instance; volatile so the unlocked null test in the getter sees a
        /// fully published object.
        /// </summary>
        private static volatile IDBXConfigRepository instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Double-checked locking builds at most one instance even under concurrent first access.
        /// The setter swaps in any IDBXConfigRepository, and ValidateDataPath reads through this
        /// property, so a replaced instance is what it consults; setting null makes the next get
        /// build a new one.
        /// </summary>
        public static IDBXConfigRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DBXConfigRepository();
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Days before expiry in which IsLicenceExpiryDateInGracePeriod reports true;
        /// administrators get the wider window.
        /// </summary>
        const int GRACE_PERIOD_ADMIN = 30;
        const int GRACE_PERIOD_USER = 14;

        /// <summary>
        /// Returns defaultValue when no row exists for the key or its value is null; a stored empty
        /// string is returned as is, not replaced by the default.
        /// </summary>
        public string GetValueByKeyWithDefault(DBXLicenceType key, string defaultValue = "")
        {
            Business.DBXConfig record = new Business.DBXConfig(key);
            String value = defaultValue;
            if (record.HasData())
            {
                if (record.data.DBX_Value != null)
                {
                    value = record.data.DBX_Value;
                }
            }
            return value;
        }



        /// <summary>
        /// Codes are added in a fixed order and feed the EF[...] part of the text hashed in
        /// ValidateLicenceType2or3, so changing the order or a code changes what a valid key must
        /// be. No licensed modules gives an empty list.
        /// </summary>
        public List<string> GetListLicensedModuleCodes()
        {
            List<string> words = new List<string>();
            if (this.IsLicenced(DBXLicenceType.Licence_Module_AC)) { words.Add("AC"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_AMI)) { words.Add("AMI"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_HR)) { words.Add("HR"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_ICR)) { words.Add("ICR"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_IRM)) { words.Add("IRM"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_JC)) { words.Add("JC"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_RS)) { words.Add("RS"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_SS)) { words.Add("SS"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_TA)) { words.Add("TA"); }
            if (this.IsLicenced(DBXLicenceType.Licence_Module_TRN)) { words.Add("TRN"); }
            return words;
        }

        /// <summary>
        /// Updates the row for key if one exists, otherwise inserts one. A blank UpdatedUser leaves
        /// the user field as it was (unset on insert), while the timestamp is always set to local
        /// time.
        /// </summary>
        public void SetValueByKey(DBXLicenceType key, string DBXValue, string UpdatedUser = "")
        {
            Data.DBXConfigDTO DBXRecord = iTimeBusinessLayer.Helper.BaseKeyWrite<Data.DBXConfigDTO>.GetInstance(key);
            if (DBXRecord == null)
            {
                DBXRecord = new Data.DBXConfigDTO();
                DBXRecord.DBX_Key = key.ToString();
                DBXRecord.DBX_Value = DBXValue;
                if (!string.IsNullOrEmpty(UpdatedUser)) { DBXRecord.DBX_UpdatedUser = UpdatedUser; }
                DBXRecord.DBX_UpdatedWhen = DateTime.Now;
                DBXRecord.Save();
            }
            else
            {
                DBXRecord.DBX_Value = DBXValue;
                if (!string.IsNullOrEmpty(UpdatedUser)) { DBXRecord.DBX_UpdatedUser = UpdatedUser; }
                DBXRecord.DBX_UpdatedWhen = DateTime.Now;
                DBXRecord.Update();
            }
        }


        /// <summary>
        /// True only when the stored value, trimmed and upper-cased, is exactly "Y"; for example "
        /// y " counts, while "YES" and a missing row do not.
        /// </summary>
        public Boolean IsLicenced(DBXLicenceType key)
        {
            Business.DBXConfig record = new Business.DBXConfig(key);
            bool result = false;
            if (record.HasData())
            {
                if ((record.data.DBX_Value != null) && record.data.DBX_Value.Trim().ToUpper() == "Y")
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Same as GetValueByKeyWithDefault with an empty default, except that the stored value is
        /// trimmed.
        /// </summary>
        public String GetLogOnUrl(DBXLicenceType key)
        {
            Business.DBXConfig record = new Business.DBXConfig(key);
            string result = string.Empty;
            if (record.HasData())
            {
                if (record.data.DBX_Value != null)
                {
                    result = record.data.DBX_Value.Trim();
                }
            }
            return result;
        }


        /// <summary>
        /// Guarantees a trailing backslash so file names can be appended directly: "D:\Data "
        /// becomes "D:\Data\", and a missing PathData yields just "\".
        /// </summary>
        public string GetSystemPath()
        {
            String systemPath = this.GetValueByKeyWithDefault(DBXLicenceType.PathData, "").Trim();
            if (!systemPath.EndsWith("\\"))
            {
                systemPath = systemPath + "\\";
            }
            return systemPath;
        }

        public String GetSystemManagerLogFile()
        {
            return GetSystemPath() + "SManager.log";
        }


        /// <summary>
        /// No configured user name means false. Otherwise the window is 30 days for a user row
        /// flagged Administrator and 14 for anyone else, including a user name with no row. With 20
        /// days left an administrator gets true and a normal user false; with -1 both get false.
        /// </summary>
        public Boolean IsLicenceExpiryDateInGracePeriod()
        {
            if (string.IsNullOrWhiteSpace(iTimeSettingsHelper.GetiTimeUserName()))
            {
                return false;
            }

            Business.Users user = new Business.Users(iTimeSettingsHelper.GetiTimeUserName());
            int gracePeriod = (user.HasData() && user.Administrator) ? GRACE_PERIOD_ADMIN : GRACE_PERIOD_USER;

            // A missing or unparseable expiry date gives 0 here, which falls inside either window.
            int count = GetLicenceExpiryDaysCount();
            return count >= 0 && count <= gracePeriod;

        }


        /// <summary>
        /// Accepts the database version when its major number equals the application's and its
        /// minor is higher, or its minor is equal and its revision is at least the application's.
        /// With an application version of 3.2.0005, a DBVERSION of "3.2" and DBSUBVERSION "7" give
        /// 3.2.0007 and pass; "3.1" or "4.0" fail whatever the subversion.
        /// </summary>
        public Boolean ValidateSystemManagerDBVersion(Boolean showMessage = true)
        {
            Boolean result = false;
            // The revision is padded to four digits so both versions in the error text share one
            // format.
            String versionApp = $"{iTimeSettingsHelper.SystemManagerVersionMajor}.{iTimeSettingsHelper.SystemManagerVersionMinor}.{iTimeSettingsHelper.SystemManagerVersionRevision:0000}";
            String versionDb = "";
            Business.DBXConfig DBX_DBVERSION = new Business.DBXConfig(DBXLicenceType.DBVERSION);
            Business.DBXConfig DBX_DBSUBVERSION = new Business.DBXConfig(DBXLicenceType.DBSUBVERSION);
            // DBVERSION must hold a dot so that Split gives at least two parts; only the first two
            // are parsed.
            if (DBX_DBVERSION.HasData() && DBX_DBSUBVERSION.HasData() && DBX_DBVERSION.data.DBX_Value.Contains("."))
            {
                String[] strDbVersionNumbers = DBX_DBVERSION.data.DBX_Value.Split('.');
                int iMajor, iMinor;
                if (int.TryParse(strDbVersionNumbers[0], out iMajor) && int.TryParse(strDbVersionNumbers[1], out iMinor))
                {
                    int iRevision;
                    // A blank DBSUBVERSION counts as revision 0.
                    if (int.TryParse(String.IsNullOrWhiteSpace(DBX_DBSUBVERSION.data.DBX_Value) ? "0000" : DBX_DBSUBVERSION.data.DBX_Value, out iRevision))
                    {
                        versionDb = $"{iMajor}.{iMinor}.{iRevision:0000}";
                        if (iTimeSettingsHelper.SystemManagerVersionMajor == iMajor)
                        {
                            if (iMinor > iTimeSettingsHelper.SystemManagerVersionMinor)
                            {
                                result = true;
                            }
                            else if (iMinor == iTimeSettingsHelper.SystemManagerVersionMinor)
                            {
                                if (iRevision >= iTimeSettingsHelper.SystemManagerVersionRevision)
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }

            // versionDb stays empty in the message when the stored values could not be parsed.
            if (!result && showMessage)
            {
                throw new ApplicationException(LanguageHelper.Get("DBVersion requirement for this application is [1]. Your DBVersion is currently set to [2].").Replace("[1]", versionApp).Replace("[2]", versionDb));
            }

            return result;
        }


        /// <summary>
        /// Licence_Type must be exactly "1", "2" or "3" with no surrounding spaces; any other
        /// value, including a missing one, fails.
        /// </summary>
        public Boolean ValidateLicence(Boolean showMessage = true)
        {
            Boolean result = false;

            String strType = this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Type, "");
            switch (strType)
            {
                case "1":
                    result = ValidateLicenceType1();
                    break;

                case "2":
                    result = ValidateLicenceType2or3(2);
                    break;

                case "3":
                    result = ValidateLicenceType2or3(3);
                    break;
            }

            if (showMessage && !result)
            {
                LanguageHelper.RaiseException("Invalid License. Please Call Your System Provider.");
            }
            return result;
        }


        /// <summary>
        /// A licence expiring today gives 0 and still passes; an unset expiry date also gives 0 and
        /// passes.
        /// </summary>
        public Boolean ValidateLicenceExpiryDate(Boolean showMessage = true)
        {
            Boolean result = GetLicenceExpiryDaysCount() >= 0;

            if (showMessage && !result)
            {
                LanguageHelper.RaiseException("Your Licence To Use This Application Has Expired.");
            }
            return result;
        }


        /// <summary>
        /// The seat check is delegated to ClientSeatsRepository; on failure with showMessage, the
        /// client machine name goes into the exception text.
        /// </summary>
        public Boolean ValidateClientSeat(Boolean showMessage = true)
        {
            Boolean result = ClientSeatsRepository.Instance.DoesClientSeatExist();

            if (showMessage && !result)
            {
                throw new ApplicationException(LanguageHelper.Get("This Client [1] is not Licensed.").Replace("[1]", ClientSeatsRepository.Instance.GetClientMachineName()));
            }
            return result;
        }

        /// <summary>
        /// Whole days from today's date to the stored expiry date, cast with truncation toward
        /// zero: expiring tomorrow gives 1, today 0, yesterday -1. A missing or unparseable date
        /// gives 0.
        /// </summary>
        public Int32 GetLicenceExpiryDaysCount()
        {
            Int32 result = 0;

            Business.DBXConfig DBX_Licence_ExpiryDate = new Business.DBXConfig(DBXLicenceType.Licence_ExpiryDate);
            DateTime expiryDate;
            if (DBX_Licence_ExpiryDate.HasData() && DateTime.TryParse(DBX_Licence_ExpiryDate.data.DBX_Value, out expiryDate))
            {
                result = (int)(expiryDate - DateTime.Now.Date).TotalDays;
            }

            return result;
        }


        /// <summary>
        /// Only an exactly empty PathData takes the missing branch; any other value is tested with
        /// Directory.Exists, and the first failing reason becomes the message.
        /// </summary>
        public Boolean ValidateDataPath(Boolean showMessage = true)
        {
            Boolean result = true;
            String message = "";

            String strPathData = DBXConfigRepository.Instance.GetValueByKeyWithDefault(DBXLicenceType.PathData, "");
            if (strPathData == string.Empty)
            {
                message = "PathData setting is missing or empty";
                result = false;
            }
            else if (!Directory.Exists(strPathData))
            {
                message = "PathData points to a non-existant path";
                result = false;
            }

            if (showMessage && !result)
            {
                LanguageHelper.RaiseException(message);
            }
            return result;
        }


        /// <summary>
        /// Builds a space-separated summary of company, user count, seat count, type, four module
        /// flags and expiry, and hashes it with Cryptography.HashString. The hash is compared with
        /// Licence_Key after all dashes are removed from the key. Any change to field order, labels
        /// or separators changes the hash.
        /// </summary>
        private Boolean ValidateLicenceType1()
        {
            StringBuilder sbLicence = new StringBuilder();
            sbLicence.Append(this.GetValueByKeyWithDefault(DBXLicenceType.Licence_CompanyName, "") + " ");
            sbLicence.Append("E:" + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Users, "") + " ");
            sbLicence.Append("S:" + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Seats, "") + " ");
            sbLicence.Append("T:" + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Type, "") + " ");
            sbLicence.Append("TA:" + (this.IsLicenced(DBXLicenceType.Licence_Module_TA) ? "True" : "False") + " ");
            sbLicence.Append("HR:" + (this.IsLicenced(DBXLicenceType.Licence_Module_HR) ? "True" : "False") + " ");
            sbLicence.Append("JC:" + (this.IsLicenced(DBXLicenceType.Licence_Module_JC) ? "True" : "False") + " ");
            sbLicence.Append("AC:" + (this.IsLicenced(DBXLicenceType.Licence_Module_AC) ? "True" : "False") + " ");
            sbLicence.Append($"EXPIRES:{this.GetValueByKeyWithDefault(DBXLicenceType.Licence_ExpiryDate, ""):yyyy-MM-dd}");

            return (this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Key, "").Replace("-", "") == Cryptography.HashString(sbLicence.ToString()));
        }


        /// <summary>
        /// Builds a bracketed text of system type, licence type, company, expiry, users, seats, RCU
        /// users and licensed module codes. It then hashes that text repeatedly, lower-casing each
        /// result, and compares the last result with Licence_Key exactly; dashes are not removed
        /// here.
        /// </summary>
        private Boolean ValidateLicenceType2or3(int type)
        {
            StringBuilder sbLicence = new StringBuilder();
            sbLicence.Append("[" + this.GetValueByKeyWithDefault(DBXLicenceType.SystemType, "") + "," + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Type, "") + "]");
            sbLicence.Append("[" + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_CompanyName, "") + "]");
            sbLicence.Append($"[{this.GetValueByKeyWithDefault(DBXLicenceType.Licence_ExpiryDate, ""):yyyy-MM-dd}]");
            sbLicence.Append("[" + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Users, "") + "]");
            sbLicence.Append("[" + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Seats, "") + "]");
            sbLicence.Append("[" + this.GetValueByKeyWithDefault(DBXLicenceType.Licence_RCU_Users, "") + "]");
            sbLicence.Append("EF[" + String.Join(",", this.GetListLicensedModuleCodes().ToArray()) + "]");

            // The round count starts from the length of the CompanyName key's name and is
            // multiplied by the user count when that parses as a positive number.
            int stretchCount = DBXLicenceType.Licence_CompanyName.ToString().Length;
            int licence_users = 0;
            if ((int.TryParse(this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Users, ""), out licence_users)) && licence_users > 0)
            {
                stretchCount = stretchCount * licence_users;
            }
            // Catches a multiplication that overflowed to negative. Type 2 caps rounds at 6144;
            // type 3 keeps only the last digit. For example, a name length of 19 and 10 users give
            // 190: type 2 hashes 190 times, while type 3 takes 190 % 10 = 0.
            if (stretchCount < 0) { stretchCount = 1; }
            if (type == 2 && stretchCount > 6144) { stretchCount = 6144; }
            if (type == 3) { stretchCount = stretchCount % 10; }


            String license = sbLicence.ToString();
            // Type 3 starts at -1, so it hashes one extra time; with 0 from the modulo it still
            // hashes once.
            for (int i = (type == 2 ? 0 : -1); i < stretchCount; i++)
            {
                license = Cryptography.HashString(license).ToLower();
            }

            return this.GetValueByKeyWithDefault(DBXLicenceType.Licence_Key, "") == license;
        }

    }
}
