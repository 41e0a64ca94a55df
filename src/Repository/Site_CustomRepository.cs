/*
 * Holds a single lazily created instance of the site custom repository behind Instance, built
 * under a lock on first read and replaceable through the setter; it defines no query methods of
 * its own.
 */
using System;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Site_CustomRepository : ISite_CustomRepository
    {
        private static volatile ISite_CustomRepository instance;
        private static object syncRoot = new Object();

        private Site_CustomRepository() { }

        public static ISite_CustomRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again after taking the lock so that concurrent first reads build
                        // only one instance.
                        if (instance == null)
                            instance = new Site_CustomRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        #region public methods


        #endregion
    }
}
