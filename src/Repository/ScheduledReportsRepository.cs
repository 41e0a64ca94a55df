using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton ScheduledReportsRepository class to provide the abstract data access for a ScheduledReports. 
    /// The functionallity in this class, will allow you to get the list of ScheduledReportss, or find a specific ScheduledReports based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class ScheduledReportsRepository : IScheduledReportsRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IScheduledReportsRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private ScheduledReportsRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IScheduledReportsRepository Instance
        {
            get
            {
                // The unlocked check skips taking the lock once the instance exists; the volatile
                // field keeps a half-built instance from being seen.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                            instance = new ScheduledReportsRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another IScheduledReportsRepository; it is not
            // locked, so set it before first use.
            set => instance = value;
        }
        #endregion

        #region Data Methods

        public List<ScheduledReports> GetListAllScheduledReports()
        {
            // No criteria are given, so every scheduled report row is returned, in no set order.
            return (List<ScheduledReports>)DataLayer.GetDataLayer.GetObjectList<ScheduledReportsDTO>(null, null, null, null).Wrap();
        }

        public ScheduledReports FromId(int id)
        {
            return (ScheduledReports)DataLayer.GetDataLayer.GetObject<ScheduledReportsDTO>(id, null, null, null, null).Wrap();
        }

        #endregion
    }
}
