using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Logging;
using static welrobex.Common.Data.DataParameter;

namespace iTimeBusinessLayer.Repository
{
    public sealed class User_KVPRepository : IUser_KVPRepository
    {
        /// <summary>
        /// Lazily created singleton; the setter lets callers swap in another implementation, and
        /// volatile makes the double-checked read below see a fully built instance.
        /// </summary>
        private static volatile IUser_KVPRepository instance;
        private static object syncRoot = new Object();

        private User_KVPRepository() { }

        public static IUser_KVPRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new User_KVPRepository();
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

        /// <summary>
        /// Get single row for Username and Type
        /// </summary>
        /// <param name="type">TYPE for data row</param>
        /// <returns>User_KVP that matches Username and Type</returns>
        public User_KVP GetByUserNameAndType(string type)
        {
            List<DataParameter> dataparams = new List<DataParameter>();

            // The user name always comes from the current session settings, not from the caller,
            // so this only ever reads the signed-in user's row.
            dataparams.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName(), ParamDirection.Input));
            dataparams.Add(new DataParameter("type", type, ParamDirection.Input));

            // Build where string
            string whereStr = "WHERE USR_Name = @username AND UKV_Type = @type";

            // Returns a single object for the matching user and type; which row is picked when
            // several match is left to the data layer.
            return DataLayer.GetDataLayer.GetObject<User_KVPDTO>(customSQLString: whereStr, parameters: dataparams.ToArray()).Wrap();

        }

        /// <summary>
        /// Get list of User KVPs for current user
        /// </summary>
        /// <param name = "userName" > userNames for which you want to get User_KVPs</param>
        /// <returns>List of User_KVPs for the given userName</returns> 
        public List<User_KVP> GetListAllForUser(string userName)
        {
            List<DataParameter> dataparams = new List<DataParameter>();

            dataparams.Add(new DataParameter("userName", userName, ParamDirection.Input));

            // Build where string
            string whereStr = "WHERE USR_Name = @userName";

            // Use List DataLayer method to populate List with associated user's saved User_KVPs
            return DataLayer.GetDataLayer.GetObjectList<User_KVPDTO>(customSQLString: whereStr, parameters: dataparams.ToArray()).Wrap();

        }
      
        

        /// <summary>
        /// For the User, Batch delete/insert/edit User_KVP for all given items in the provided List
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="list"></param>
        public void User_KVPBatchAddEditDelete(string userName, List<KeyValuePair<string, string>> list)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("userName", userName, ParamDirection.Input));
            string sqlstatement = "";
            int counter = 0;

            // Each pair gets numbered parameters (key1/value1, key2/value2...) so every statement
            // in the batch binds its own values; with an empty list no SQL is built and nothing
            // runs.
            foreach (KeyValuePair<string, string> entry in list)
            {
                counter++;
                dataparams.Add(new DataParameter("key" + counter.ToString(), entry.Key));
                dataparams.Add(new DataParameter("value" + counter.ToString(), entry.Value));
                // Delete always runs first so a key is replaced rather than duplicated; an empty
                // value therefore clears the saved setting for that key.
                sqlstatement += "DELETE FROM User_KVP WHERE USR_Name = @userName AND UKV_Type = @key" + counter.ToString() + ";";
                
                // Add if not blank
                if (entry.Value != "")
                {
                    sqlstatement += "INSERT INTO User_KVP (USR_Name, UKV_Type, UKV_Code) VALUES (@userName, @key" + counter.ToString() + ", @value" + counter.ToString() + ");";
                }

            }

            // Guards against sending an empty command when the list had no entries.
            if (sqlstatement != "")
            {
                DataLayer.GetDataLayer.ExecuteRawQuery(sqlstatement, dataparams.ToArray());
            }

        }

        /// <summary>
        /// For the User, remove all User_KVP
        /// </summary>
        /// <param name="userName"></param>
        public void DeleteAllByUser(string userName)
        {
            // Set up query
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("userName", userName));

            // Removes every saved setting for the user in one statement, whatever the type.
            DataLayer.GetDataLayer.ExecuteRawQuery("DELETE FROM User_KVP WHERE USR_Name  = @userName", dataparams.ToArray());
        }
    }
}
