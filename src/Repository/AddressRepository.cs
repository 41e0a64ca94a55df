/*
 * Provides one shared AddressRepository, built lazily the first time Instance is read, using
 * double-checked locking; the private constructor stops other code from creating more.
 */
using System;

namespace iTimeBusinessLayer.Repository
{
    #region Using Directives
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Data;
    

    #endregion

    /// <summary>
    /// Address Repository
    /// </summary>
    public sealed class AddressRepository
    {
        #region Private Constructors and Variables

        /// <summary>
        /// Volatile, so a thread that passes the unlocked null check reads a fully published
        /// reference.
        /// </summary>
        private static volatile AddressRepository instance;
        private static object syncRoot = new Object();
        private AddressRepository()
        {
            
        }
        #endregion

        #region Properties

        public static AddressRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check stops two threads that both saw null from each creating
                        // an instance.
                        if (instance == null)
                            instance = new AddressRepository();
                    }
                }

                return instance;
            }
        }

        #endregion
    }
}
