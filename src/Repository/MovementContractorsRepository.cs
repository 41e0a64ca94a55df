/*
 * Stores one contractor movement record, stamped with the current date and time. A shared
 * repository instance is reached through Instance. Add fills a new MovementContractors record from
 * its arguments and saves it straight away, with no validation.
 */
using System;
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using static welrobex.Common.Data.DataLayer;
using System.Web.UI;
using iTimeLanguage;

namespace iTimeBusinessLayer.Repository
{
    public sealed class MovementContractorsRepository : IMovementContractorsRepository
    {
        #region Member Variables

        // Object that is used for locking while creating the singleton object
        private static readonly object syncRoot = new Object();
        /// <summary>
        /// Volatile, so threads that skip the lock in the getter still read a fully constructed
        /// instance.
        /// </summary>
        private static volatile IMovementContractorsRepository instance;

        #endregion

        #region Constructors
        /// <summary>
        /// Private constructor this is a singleton class and all should use the default instance object
        /// </summary>
        private MovementContractorsRepository() { }
        #endregion

        #region Singleton instance
        /// <summary>
        /// Property to retreive the singleton object
        /// </summary>
        public static IMovementContractorsRepository Instance
        {
            // Double-checked locking: only the first access takes the lock, and the inner check
            // prevents a second instance.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new MovementContractorsRepository();
                        }
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller of Instance.
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Every argument is copied unchanged onto the record. Status and reader are single
        /// characters, and the record is saved at once.
        /// </summary>
        public void Add(string terCode, string zonCode, int clockNo, string badgeId, char status, char reader)
        {

            MovementContractors m = new MovementContractors();
            m.data.MVC_TER_Code = terCode;
            m.data.MVC_ZON_Code = zonCode;
            m.data.MVC_Clock_No = clockNo;
            m.data.MVC_Badge_Id = badgeId;
            m.data.MVC_Status = status;
            m.data.MVC_Reader = reader;
            m.data.MVC_Date = DateTime.Now.Date;
            // Time-only values are kept on a fixed 1900-01-01 date. For example, a call at
            // 14:05:09 stores 1900-01-01 14:05:09.
            m.data.MVC_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            // Holds the same calendar date as MVC_Date, built field by field with no time part.
            m.data.MVC_Logged_Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // The logged time uses the same 1900-01-01 base date as MVC_Time.
            m.data.MVC_Logged_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            m.data.Save();
        }

    }
}
