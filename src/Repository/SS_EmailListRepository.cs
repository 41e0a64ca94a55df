/*
 * Returns every row of the self-service email list, in ascending SSL_Id order, through a lazily
 * created shared instance. The order clause is passed where the data layer takes its filter text,
 * and there are no parameters.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SS_EmailListRepository : ISS_EmailListRepository
    {
        private static volatile ISS_EmailListRepository instance;

        private SS_EmailListRepository() { }

        public static ISS_EmailListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SS_EmailListRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        public List<SS_EmailList> GetListAll()
        {
            string strWhere = "ORDER BY SSL_Id ASC";

            // Wrap turns the DTO list from the data layer into the business objects returned to
            // the caller.
            List<SS_EmailList> list = DataLayer.GetDataLayer.GetObjectList<SS_EmailListDTO>(null, null, strWhere, null).Wrap();

            return list;
        }
    }
}
