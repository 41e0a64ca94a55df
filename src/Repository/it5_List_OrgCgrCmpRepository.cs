/*
 * Reads every company with its company group and organisation through a stored procedure that
 * takes no parameters, and wraps the DTO rows as the business type. Instance builds one shared
 * object on first use under a lock. Setting Instance replaces that object for all later callers.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class it5_List_OrgCgrCmpRepository : Iit5_List_OrgCgrCmpRepository {
        private static volatile Iit5_List_OrgCgrCmpRepository instance;

        private it5_List_OrgCgrCmpRepository() {
        }

        public static Iit5_List_OrgCgrCmpRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new it5_List_OrgCgrCmpRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// This is declared after Instance but is still ready before the getter first runs. Static
        /// field initialisers complete when the type is initialised, which happens before any
        /// static member is used.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Every company with its company group and organisation.
        /// </summary>
        public List<it5_List_OrgCgrCmp> GetListOrganisationsCompanyGroupsCompanies()
        {
            List<it5_List_OrgCgrCmpDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<it5_List_OrgCgrCmpDTO>("it5_List_OrgCgrCmp");

            return list.Wrap<it5_List_OrgCgrCmp>();
        }
    }
}
