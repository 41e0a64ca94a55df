using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton SavedReportIdRepository class to provide the abstract data access for a SavedReportId. 
    /// The functionallity in this class, will allow you to get the list of SavedReportIds, or find a specific SavedReportId based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class SavedReportIdRepository : ISavedReportIdRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile ISavedReportIdRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private SavedReportIdRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static ISavedReportIdRepository Instance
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
                            instance = new SavedReportIdRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another ISavedReportIdRepository; it is not locked,
            // so set it before first use.
            set => instance = value;
        }
        #endregion

        #region Data Methods

        public List<SavedReportId> GetListAllSavedReportId()
        {
            // The list is ordered by description so that pickers show saved reports
            // alphabetically.
            string criteria = "ORDER BY SRP_Description ASC";

            return (List<SavedReportId>)DataLayer.GetDataLayer.GetObjectList<SavedReportIdDTO>(null, null, criteria).Wrap();
        }

        public SavedReportId FromId(int id)
        {
            return (SavedReportId)DataLayer.GetDataLayer.GetObject<SavedReportIdDTO>(id, null, null, null, null).Wrap();
        }

        #endregion
    }
}
