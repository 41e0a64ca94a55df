using System;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton Person_TypeRepository class to provide the abstract data access for a Person_Type. 
    /// The functionallity in this class, will allow you to get the list of Person_Types, or find a specific Person_Type based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class Person_TypeRepository : IPerson_TypeRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IPerson_TypeRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private Person_TypeRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IPerson_TypeRepository Instance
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
                            instance = new Person_TypeRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another IPerson_TypeRepository, such as a test
            // double; it is not locked, so set it before first use.
            set => instance = value;
        }
        #endregion
    }
}
