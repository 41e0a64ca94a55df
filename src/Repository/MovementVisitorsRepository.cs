/*
 * Stores one visitor movement record, stamped with the current date and time. A shared repository
 * instance is reached through Instance. Add fills a new MovementVisitors record from its arguments
 * and saves it straight away, with no validation.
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
    public sealed class MovementVisitorsRepository : IMovementVisitorsRepository
    {
        #region Member Variables

        // Object that is used for locking while creating the singleton object
        private static readonly object syncRoot = new Object();
        /// <summary>
        /// Volatile, so a thread that skips the lock in the getter still sees a completely built
        /// instance.
        /// </summary>
        private static volatile IMovementVisitorsRepository instance;
        #endregion

        #region Constructors
        /// <summary>
        /// Private constructor this is a singleton class and all should use the default instance object
        /// </summary>
        private MovementVisitorsRepository() { }
        #endregion

        #region Singleton instance
        /// <summary>
        /// Property to retreive the singleton object
        /// </summary>
        public static IMovementVisitorsRepository Instance
        {
            // Double-checked locking: the lock is taken only while no instance exists yet, and the
            // inner check stops a duplicate.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new MovementVisitorsRepository();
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
        /// The arguments go onto the record as given. Status and reader are single characters, and
        /// the record is saved immediately.
        /// </summary>
        public void Add(string terCode, string zonCode, int clockNo, string badgeId, char status, char reader)
        {

            MovementVisitors m = new MovementVisitors();
            m.data.MVV_TER_Code = terCode;
            m.data.MVV_ZON_Code = zonCode;
            m.data.MVV_Clock_No = clockNo;
            m.data.MVV_Badge_Id = badgeId;
            m.data.MVV_Status = status;
            m.data.MVV_Reader = reader;
            m.data.MVV_Date = DateTime.Now.Date;
            // The time of day is stored on a fixed 1900-01-01 date. For example, 08:30:00 becomes
            // 1900-01-01 08:30:00.
            m.data.MVV_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            // Holds the current calendar date with no time part, the same as MVV_Date.
            m.data.MVV_Logged_Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // The logged time shares the 1900-01-01 base date used for MVV_Time.
            m.data.MVV_Logged_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            m.data.Save();
        }

    }
}
