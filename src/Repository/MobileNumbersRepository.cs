/*
 * Reads and deletes the mobile numbers stored against a terminal code, through a lazily created
 * shared instance that callers may also replace.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The mobile numbers held for each terminal.
    /// </summary>
    public sealed class MobileNumbersRepository : IMobileNumbersRepository
    {
        private static volatile IMobileNumbersRepository instance;
        private static object syncRoot = new Object();

        private MobileNumbersRepository() { }

        public static IMobileNumbersRepository Instance
        {
            get
            {
                // The outer null check skips the lock once an instance exists, and the inner check
                // stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new MobileNumbersRepository();
                    }
                }

                return instance;
            }
            // The new value replaces the instance for every later caller, and setting it to null
            // makes the next get build a fresh repository.
            set { instance = value; }
        }

        /// <summary>
        /// The numbers of one terminal, in the order they were added.
        /// </summary>
        public List<MobileNumbers> GetListMobileNumbersByTerminalCode(string code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("code", code));

            // The terminal code is bound as the @code parameter instead of being written into the
            // SQL text.
            var list = GetDataLayer.GetObjectList<MobileNumbersDTO>(null, null, "WHERE MOB_TER_Code = @code ORDER BY MOB_Id", null, dataParameters.ToArray());

            return (List<MobileNumbers>)list.Wrap();
        }

        public void DeleteMobileNumbersByTerminalCode(string code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("code", code));

            // Removes every number of the terminal in one statement, and a terminal with none
            // leaves the table unchanged.
            GetDataLayer.ExecuteRawQuery("DELETE FROM MobileNumbers WHERE MOB_TER_Code = @code", dataParameters.ToArray());
        }
    }
}
