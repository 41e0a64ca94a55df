/*
 * Exposes one shared AllergiesRepository, created on the first read of Instance under
 * double-checked locking; the constructor is private, so outside code cannot build another.
 */
using System;

namespace iTimeBusinessLayer.Repository
{
    #region Using Directives
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Data;

    #endregion

    /// <summary>
    /// Allergies Repository
    /// </summary>
    public sealed class AllergiesRepository
    {
        #region Private Constructors and Variables

        /// <summary>
        /// Volatile so that the unlocked first null check never reads a half-built instance.
        /// </summary>
        private static volatile AllergiesRepository instance;
        private static object syncRoot = new Object();
        private AllergiesRepository()
        {
            
        }
        #endregion

        #region Properties

        public static AllergiesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The repeated check inside the lock means only the first thread to enter
                        // creates the instance.
                        if (instance == null)
                            instance = new AllergiesRepository();
                    }
                }

                return instance;
            }
        }

        #endregion
    }
}
