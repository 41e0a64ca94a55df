using System;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton Admin_Banked_HoursRepository class to provide the abstract data access for a Admin_Banked_Hours. 
    /// The functionallity in this class, will allow you to get the list of Admin_Banked_Hourss, or find a specific Admin_Banked_Hours based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class Admin_Banked_HoursRepository : IAdmin_Banked_HoursRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IAdmin_Banked_HoursRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private Admin_Banked_HoursRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IAdmin_Banked_HoursRepository Instance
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
                            instance = new Admin_Banked_HoursRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another IAdmin_Banked_HoursRepository; it is not
            // locked, so set it before first use.
            set => instance = value;
        }
        #endregion

    }
}
