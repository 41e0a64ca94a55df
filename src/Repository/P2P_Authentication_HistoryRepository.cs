/*
 * Deletes a user's authentication history rows, through a lazily created shared instance that
 * callers may replace.
 */
using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The authentication history of users.
    /// </summary>
    public sealed class P2P_Authentication_HistoryRepository : IP2P_Authentication_HistoryRepository
    {
        private static volatile IP2P_Authentication_HistoryRepository instance;
        private static object syncRoot = new Object();

        private P2P_Authentication_HistoryRepository() { }

        public static IP2P_Authentication_HistoryRepository Instance
        {
            get
            {
                // Double-checked locking: the lock is taken only while no instance exists, and the
                // inner check keeps a second thread from building another.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new P2P_Authentication_HistoryRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        public void DeleteAllByUser(string userName)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("userName", userName));

            // Removes all history rows whose P2PAH_Users_Usrname equals the given user name, and a
            // user with no history leaves the table as it is.
            GetDataLayer.ExecuteRawQuery("DELETE FROM P2P_Authentication_History WHERE P2PAH_Users_Usrname = @userName", dataparams.ToArray());
        }
    }
}
