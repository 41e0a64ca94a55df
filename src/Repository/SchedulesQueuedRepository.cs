using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton SchedulesQueuedRepository class to provide the abstract data access for a SchedulesQueued. 
    /// The functionallity in this class, will allow you to get the list of SchedulesQueueds, or find a specific SchedulesQueued based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class SchedulesQueuedRepository : ISchedulesQueuedRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile ISchedulesQueuedRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private SchedulesQueuedRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static ISchedulesQueuedRepository Instance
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
                            instance = new SchedulesQueuedRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another ISchedulesQueuedRepository; it is not
            // locked, so set it before first use.
            set => instance = value;
        }
        #endregion

        #region Data Methods

        public List<SchedulesQueued> GetListAllSchedulesQueued()
        {
            return (List<SchedulesQueued>)DataLayer.GetDataLayer.GetObjectList<SchedulesQueuedDTO>(null, null, null, null).Wrap();
        }

        public SchedulesQueued FromId(int id)
        {
            return (SchedulesQueued)DataLayer.GetDataLayer.GetObject<SchedulesQueuedDTO>(id, null, null, null, null).Wrap();
        }

        /// <summary>
        /// Queues the given scheduled report to be run immediately.
        /// </summary>
        public SchedulesQueued ScheduleReportNow(ScheduledReports report)
        {
            // The report must already have data, because its SCD_Id becomes the queue link. The
            // entry is logged in local time, has no sent date, has status "Immediate" and has
            // SCQ_Queued set to 0.
            SchedulesQueued queued = new SchedulesQueued(new SchedulesQueuedDTO()
            {
                SCQ_SCD_Id = report.data.SCD_Id,
                SCQ_Date_Logged = DateTime.Now,
                SCQ_Date_Sent = null,
                SCQ_Status = "Immediate",
                SCQ_Queued = 0
            });

            // The row is saved at once, so a queued entry exists even if the caller does nothing
            // more with it.
            queued.SaveRecord();

            return queued;
        }

        #endregion
    }
}
