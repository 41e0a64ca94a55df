using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    #region Using Directives
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Data;
    using iTimeBusinessLayer.Helper;
    using System.Drawing.Imaging;
    

    #endregion

    /// <summary>
    /// Admin Repository
    /// </summary>
    public sealed class AdminRepository : IAdminRepository
    {
        #region Private Constructors and Variables

        /// <summary>
        /// The setter on Instance can replace this singleton with any IAdminRepository, and the
        /// double-checked getter then returns that replacement.
        /// </summary>
        private static volatile IAdminRepository instance;
        private static object syncRoot = new Object();
        private AdminRepository()
        {
            
        }
        #endregion

        #region Properties

        public static IAdminRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AdminRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gets the setting value from ClockNumber 
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="ClockNumber"></param>
        /// <returns>string</returns>
        public string GetSystemSettingFromClockNo(int ClockNumber, string Key)
        {
            // Stays empty when the stored procedure finds no row for this clock number and key.
            string value = "";

            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("@clockNo", ClockNumber, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("@admKey", Key, DataParameter.ParamDirection.Input));
            AdminDTO adminDTO = DataLayer.GetDataLayer.GetUsingStoredProcedure<AdminDTO>("its_adminByClockNo_get", dataParameters.ToArray());
            if (adminDTO != null)
            {
                value = adminDTO.ADM_Value;
            }
            return value;
        }

        /// <summary>
        /// Tries to pickup the setting value based on the key provided,
        /// returns defaultValue on failure
        /// </summary>
       
        public string GetSystemSetting(ADMINSettingEnabled key, string defaultValue)
        {
            //Default on return
            string value = defaultValue;

            //Admin
            Business.Admin admin = new Business.Admin(key.HandleKey());

            //Check
            if (admin.HasData() && admin.data.ADM_Value != null)
            {
               // Trimmed, so padded column values compare and display without trailing spaces.
               value = admin.data.ADM_Value.Trim();
            }

            return value;
        }

        /// <summary>
        /// Tries to pickup the setting status based on the key provided,
        /// returns boolean if enabled
        /// </summary>
       
        public bool IsEnabled(ADMINSettingEnabled key)
        {
            //Admin
            Business.Admin admin = new Business.Admin(key.HandleKey());

            //Default
            bool enabled = false;

            //Check
            if (admin.HasData() && admin.data.ADM_Value != null)
            {

                // Case-insensitive match on Y, YES, ON or TRUE. Any other text, a missing row or a
                // null value counts as disabled.
                string value = admin.data.ADM_Value.Trim().ToUpper();

                if (value == "Y" || value == "YES" || value == "ON" || value == "TRUE")
                {
                    enabled = true;
                }
            }

            return enabled;
        }

        public bool DoesExist(ADMINSettingEnabled key)
        {
            //Admin
            Business.Admin admin = new Business.Admin(key.HandleKey());


            //Default
            bool exists = false;

            //Check
            if (admin.HasData() && admin.data.ADM_Value != null)
            {
                // A row with a null value does not count as existing.
                exists = true;
            }
            return exists;
        }

        /// <summary>
        /// Gets the support number setting
        /// </summary>
       

        public string SupportNumber()
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("key", "Support Number", DataParameter.ParamDirection.Input));

            // Looked up by the literal key "Support Number", not by an ADMINSettingEnabled member.
            // Returns null when there is no row.
            Business.Admin admin = DataLayer.GetDataLayer.GetObject<Data.AdminDTO>(customSQLString: "WHERE ADM_Key = @key", parameters: parameters.ToArray()).Wrap() as Business.Admin;
            if (admin.HasData() == false)
            {
                return null;
            }
            return admin.data.ADM_Value;
        }

        /// <summary>
        /// Sets a setting/state using a key/value arrangment
        /// </summary>
        /// <param name="key"></param>
        /// <param name="AdminValue"></param>
        public void SetEnabled(ADMINSettingEnabled key, bool AdminValue)
        {
            //Set Enabled
            AdminDTO adminBase = BaseKeyWrite<AdminDTO>.GetInstance(key.HandleKey());
            //We are now using "Y" and "N" for booleans instead of "Y" and then blank ""

            if (adminBase == null)
            {
                //Create
                adminBase = new AdminDTO();
                // A new row is keyed with key.HandleKey(), the same form the lookup above uses.
                adminBase.ADM_Key = key.HandleKey();
                // Booleans are written as "Y" or "N", and IsEnabled reads only "Y" as true.
                adminBase.ADM_Value = AdminValue ? "Y" : "N";

                adminBase.Save();
            }
            else
            {
                //Edit
                adminBase.ADM_Value = AdminValue ? "Y" : "N";

                adminBase.Update();
            }
        }

        /// <summary>
        /// Gets an admin value using a key/value arrangment
        /// </summary>
        /// <param name="key"></param>
        /// <returns>string</returns>
        public string GetAdminValue(ADMINSettingEnabled key)
        {
            AdminDTO adminBase = BaseKeyWrite<AdminDTO>.GetInstance(key.HandleKey());

            string value = "";
            //We are now using "Y" and "N" for booleans instead of "Y" and then blank ""
            if (adminBase != null && adminBase.ADM_Value != null)
            {
                value = adminBase.ADM_Value.Trim();
                // Only a lone lowercase y or n is upper-cased, so the result matches the "Y"/"N"
                // form. Other text is returned as it is after trimming.
                if (value == "y" || value == "n")
                {
                    value = value.ToUpper();
                }
            }
            return value;
        }

        /// <summary>
        /// Gets a numeric admin value using a key/value arrangment
        /// </summary>
        /// <param name="key"></param>
        public int GetAdminValueForTCU(ADMINSettingEnabled key)
        {
            AdminDTO adminBase = BaseKeyWrite<AdminDTO>.GetInstance(key.HandleKey());

            if (adminBase != null && adminBase.ADM_Value != null)
            {
                // int.Parse throws on text that is not a whole number.
                return int.Parse(adminBase.ADM_Value);
            }
            // No row, or a null value, reads as 0.
            return 0;
        }

        /// <summary>
        /// Sets a admin value using a key/value arrangment
        /// </summary>
        /// <param name="key"></param>
        /// <param name="AdminValue"></param>
        public void SetAdminValue(ADMINSettingEnabled key, string AdminValue)
        {
            // The lookup and a created row both use key.HandleKey().
            AdminDTO adminBase = BaseKeyWrite<AdminDTO>.GetInstance(key.HandleKey());

            if (adminBase == null)
            {
                //Create
                adminBase = new AdminDTO();
                adminBase.ADM_Key = key.HandleKey();
                adminBase.ADM_Value = AdminValue;


                adminBase.Save();
            }
            else
            {
                //Edit

                adminBase.ADM_Value = AdminValue;

                adminBase.Update();
            }

        }
        /// <summary>
        /// Gets Admin all data.
        /// </summary>
        /// <returns></returns>
        public List<Business.Admin> GetListAll()
        {
            return DataLayer.GetDataLayer.GetObjectList<AdminDTO>().Wrap() as List<Business.Admin>;
        }
        /// <summary>
        /// batching add - edit - delte
        /// </summary>
        /// <param name="list"></param>
        public void AdminBatchAddEditDelete(List<KeyValuePair<ADMINSettingEnabled, string>> list)
        {
            List<DataParameter> dataPraramList = new List<DataParameter>();
            string query = "";

            int count = 0;

            foreach (KeyValuePair<ADMINSettingEnabled, string> pair in list)
            {
                count++;

                // Parameters are numbered from 1 per pair, so each key and value gets its own
                // names inside the single batch.
                dataPraramList.Add(new DataParameter("key" + count.ToString(), pair.Key.HandleKey(), DataParameter.ParamDirection.Input));
                dataPraramList.Add(new DataParameter("value" + count.ToString(), pair.Value, DataParameter.ParamDirection.Input));

                // Each key is deleted first and then reinserted. An empty value leaves the key
                // deleted, which is how a setting is removed. For example, pairs (A,"5") and
                // (B,"") give DELETE A; INSERT A; DELETE B.
                query += "DELETE FROM Admin WHERE ADM_Key = @key" + count.ToString() + ";";
                if (pair.Value != "")
                {
                    query += "INSERT INTO Admin (ADM_Key, ADM_Value) VALUES (@key" + count.ToString() + ", @value" + count.ToString() + ");";
                }
            }
            // An empty list builds no SQL, so nothing is sent to the database.
            if (query != "")
            {
                DataLayer.GetDataLayer.ExecuteRawQuery(query, dataPraramList.ToArray());
            }
        }

        /// <summary>
        /// batching add - edit - delete Admin where key is string
        /// </summary>
        /// <param name="list"></param>
        public void AdminAddEditDelete(List<KeyValuePair<string, string>> list)
        {
            List<DataParameter> dataPraramList = new List<DataParameter>();
            string query = "";

            int count = 0;

            foreach (KeyValuePair<string, string> pair in list)
            {
                count++;

                // The same delete-then-insert batch as AdminBatchAddEditDelete, but the keys are
                // plain strings passed through HandleKey.
                dataPraramList.Add(new DataParameter("key" + count.ToString(), pair.Key.HandleKey(), DataParameter.ParamDirection.Input));
                dataPraramList.Add(new DataParameter("value" + count.ToString(), pair.Value, DataParameter.ParamDirection.Input));

                query += "DELETE FROM Admin WHERE ADM_Key = @key" + count.ToString() + ";";
                if (pair.Value != "")
                {
                    query += "INSERT INTO Admin (ADM_Key, ADM_Value) VALUES (@key" + count.ToString() + ", @value" + count.ToString() + ");";
                }
            }
            if (query != "")
            {
                DataLayer.GetDataLayer.ExecuteRawQuery(query, dataPraramList.ToArray());
            }
        }

        /// <summary>
        /// Gets Full path of Photos from System Settings
        /// </summary>
        /// <param name="photoFilenameOnly"></param>
        /// <returns>string</returns>
        public string GetFullPhotoPath(string photoFilenameOnly = "")
        {
            // Falls back to "PHOTO" when the setting is missing. The result is taken as relative
            // to the system path from DBXConfigRepository.
            string photoPath = GetSystemSetting(ADMINSettingEnabled.PHOTOPATH, "PHOTO");

            // A trailing backslash is ensured so the file name joins onto the folder.
            if (!photoPath.EndsWith("\\"))
                photoPath += "\\";

            //Add a .JPG if none is specified.
            if (!String.IsNullOrWhiteSpace(photoFilenameOnly) && !photoFilenameOnly.ToUpper().EndsWith(".JPG"))
                photoFilenameOnly += ".JPG";

            return DBXConfigRepository.Instance.GetSystemPath() + photoPath + photoFilenameOnly;

        }
        

        /// <summary>
        /// Gets Full path of Photos EXE from System Settings
        /// </summary>
        /// <returns>string</returns>
        public string GetFullPhotoEXE()
        {
            // This path is not prefixed with the system path, unlike GetFullPhotoPath.
            string photoPath = GetSystemSetting(ADMINSettingEnabled.PHOTOEXE__PATH, "PStudio");

            if (!photoPath.EndsWith("\\"))
                photoPath += "\\";

            string exec = GetSystemSetting(ADMINSettingEnabled.PHOTOEXE__EXEC, "Its.Cpc.PortraitStudio.exe");

            return photoPath + exec;
        }

        /// <summary>
        /// Gets photo e x e arguments.
        /// </summary>
        /// <param name="photoFilenameOnly">The photo filename only.</param>
        /// <returns>string</returns>
        public string GetPhotoEXEArguments(string photoFilenameOnly)
        {
            // The default executable.
            string exec = GetSystemSetting(ADMINSettingEnabled.PHOTOEXE__EXEC, "Its.Cpc.PortraitStudio.exe");
            // The folder path alone, with a blank file name, so no .JPG is added.
            string photoFilePath = GetFullPhotoPath("");

            string photoFileName = GetFullPhotoPath(photoFilenameOnly);

            //Default arguments
            string arguments = photoFileName;

            // The tool name is compared case-insensitively. Each known tool gets its own argument
            // form, and any other tool gets just the full photo file path.
            if (exec.ToUpper() == "ITS.CPC.PORTRAITSTUDIO.EXE")
                arguments = "160 120 \"" + photoFileName + "\"";
            else if (exec.ToUpper() == "WELROBEX.CARDPRINTERPHOTOTOOL.EXE")
                arguments = "/CAM /AUTO /FN:" + photoFilenameOnly + " \"/PS:" + photoFilePath + "\"";

            return arguments;
        }

        /// <summary>
        /// Gets remaining R C U licence count.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>int</returns>
        public int GetRemainingRCULicenceCount(string userName)
        {
            int customer_count = 0; //Licence count

            //Licences in setting
            int rcuNoSetting;
            // When RCUNO is missing or not a number, the result is 0 remaining licences.
            if (int.TryParse(GetAdminValue(ADMINSettingEnabled.RCUNO), out rcuNoSetting))
            {

                Users user = new Users(userName);

                // A user who already has a clock number is already counted among the RCU users, so
                // one licence is added back. For example, with 10 licences, 10 used and a clock
                // number of 5, the result is 1.
                int offset = user.HasData() && user.data.USR_Clock_No > 0 ? 1 : 0;

                customer_count = rcuNoSetting - UsersRepository.Instance.GetCountOfRCUUsers() + offset;
            }

            // Clamped at 0, so the count is never negative when more licences are used than
            // allowed.
            return customer_count >= 0 ? customer_count : 0; // If licenses used > max licenses this can go negative, preventing logins through RCU
        }

        /// <summary>
        /// Gets remaining R C U licence count.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns>
        /// int
        /// </returns>
        public int Get(string userName)
        {
            // Same calculation as GetRemainingRCULicenceCount.
            int customer_count = 0; //Licence count

            //Licences in setting
            int rcuNoSetting;
            if (int.TryParse(GetAdminValue(ADMINSettingEnabled.RCUNO), out rcuNoSetting))
            {

                Users user = new Users(userName);

                int offset = user.HasData() && user.data.USR_Clock_No > 0 ? 1 : 0;

                customer_count = rcuNoSetting - UsersRepository.Instance.GetCountOfRCUUsers() + offset;
            }

            return customer_count >= 0 ? customer_count : 0; // If licenses used > max licenses this can go negative, preventing logins through RCU
        }

        /// <summary>
        /// Gets the t c u admin flags.
        /// </summary>
        /// <returns>List&lt;Admin&gt;</returns>
        public List<Business.Admin> GetTCUAdminFlags()
        {
            // A fixed set of TCU flag keys, turned into an SQL IN list by GeneralHelper.
            string inQuery = GeneralHelper.GetSQLStringInListFromList(new List<string>() { "TCUClockIn", "TCUClockOut", "TCUStartBreak", "TCUEndBreak", "TCUChangeAct", "TCUMessages", "TCUMsgForce" }, true);
            string query = "SELECT * FROM Admin WHERE ADM_key IN (" + inQuery + ") ";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<AdminDTO>(null, query).Wrap() as List<Business.Admin>;
                
        }
        #endregion
    }
}
