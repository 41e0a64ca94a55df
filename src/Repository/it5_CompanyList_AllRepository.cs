/*
 * Reads the full company hierarchy through one stored procedure that takes no parameters, and
 * hands its DTO rows to Wrap for the business type. One lazily built singleton, reached through
 * Instance, serves every caller. The setter swaps in any other implementation of the interface,
 * and the getter returns that replacement from then on.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class it5_CompanyList_AllRepository : Iit5_CompanyList_AllRepository {
        private static volatile Iit5_CompanyList_AllRepository instance;

        private it5_CompanyList_AllRepository() {
        }

        public static Iit5_CompanyList_AllRepository Instance {
            get
            {
                // The check outside the lock lets every call after the first skip locking. The
                // check inside the lock stops two threads that both saw null from each building an
                // instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new it5_CompanyList_AllRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        /// <summary>
        /// Every company with its group and organisation above it and its departments and sub
        /// departments below, one row per lowest level.
        /// </summary>
        public List<it5_CompanyList_All> GetListAllLevels()
        {
            List<it5_CompanyList_AllDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<it5_CompanyList_AllDTO>("it5_CompanyList_All");

            return list.Wrap<it5_CompanyList_All>();
        }
    }
}
