/*
 * Keeps per-user sub-admin flags in the User_SubAdmin table, one code per setting type. Reads and
 * deletes take a user name, except IsEnabled, which checks the signed-in user. The batch method
 * builds one SQL text of delete and insert pairs and sends it in a single call.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The sub-admin settings of each user, one code per setting type.
    /// </summary>
    public sealed class User_SubAdminRepository : IUser_SubAdminRepository
    {
        private static volatile IUser_SubAdminRepository instance;
        private static object syncRoot = new Object();

        private User_SubAdminRepository() { }

        public static IUser_SubAdminRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new User_SubAdminRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Results come sorted by type and then code, so rows of the same setting type sit
        /// together.
        /// </summary>
        public List<User_SubAdmin> GetListAllForUser(string userName)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("userName", userName));

            var list = GetDataLayer.GetObjectList<User_SubAdminDTO>(null, null, "WHERE USA_Name = @userName ORDER BY USA_Type, USA_Code", null, dataparams.ToArray());

            return (List<User_SubAdmin>)list.Wrap();
        }

        /// <summary>
        /// For the user, replaces the setting of each type in the list by its value, as
        /// User_KVPRepository.User_KVPBatchAddEditDelete does; an empty value clears the setting.
        /// </summary>
        public void User_SubAdminBatchAddEditDelete(string userName, List<KeyValuePair<User_SubAdminSettingsType, string>> list)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("userName", userName));
            string sqlstatement = "";
            int counter = 0;

            foreach (KeyValuePair<User_SubAdminSettingsType, string> entry in list)
            {
                counter++;
                // Each entry gets its own numbered parameters (key1 and value1, key2 and value2,
                // and so on), so all statements share one parameter array without name clashes.
                dataparams.Add(new DataParameter("key" + counter, entry.Key.ToString()));
                dataparams.Add(new DataParameter("value" + counter, entry.Value));
                // Deleting first leaves the type with at most the one row this entry inserts. If a
                // type appears twice in the list the later entry wins: for [(A,"Y"),(A,"")] the
                // second delete removes the row the first insert made.
                sqlstatement += "DELETE FROM User_SubAdmin WHERE USA_Name = @userName AND USA_Type = @key" + counter + ";";

                if (entry.Value != "")
                {
                    sqlstatement += "INSERT INTO User_SubAdmin (USA_Name, USA_Type, USA_Code) VALUES (@userName, @key" + counter + ", @value" + counter + ");";
                }
            }

            // An empty list builds no text, so no query is sent.
            if (sqlstatement != "")
            {
                GetDataLayer.ExecuteRawQuery(sqlstatement, dataparams.ToArray());
            }
        }

        /// <summary>
        /// True when the signed-in user's setting of this type reads Y, YES, ON or TRUE, as
        /// AdminRepository.IsEnabled reads the admin settings.
        /// </summary>
        public bool IsEnabled(User_SubAdminSettingsType key)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName()));
            dataparams.Add(new DataParameter("key", key.ToString()));

            // Trimming and upper-casing make " yes " or "True" count as enabled; a missing row or
            // any other code gives false.
            string whereClause = "WHERE USA_Name = @userName AND USA_Type = @key AND UPPER(LTRIM(RTRIM(USA_Code))) IN ('Y', 'YES', 'ON', 'TRUE')";

            return GetDataLayer.GetCount<User_SubAdminDTO>(null, whereClause, null, dataparams.ToArray()) > 0;
        }

        public void DeleteAllByUser(string userName)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("userName", userName));

            // Removes every setting type of the user at once, unlike the batch method, which
            // touches only the listed types.
            GetDataLayer.ExecuteRawQuery("DELETE FROM User_SubAdmin WHERE USA_Name = @userName", dataparams.ToArray());
        }
    }
}
