/*
 * Returns the companies linked to a record by calling one stored procedure and wrapping its rows
 * as business objects. The class is reached through a lazily created, replaceable singleton.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class isys_TV5LinkedCompaniesRepository : Iisys_TV5LinkedCompaniesRepository {
        private static volatile Iisys_TV5LinkedCompaniesRepository instance;

        private isys_TV5LinkedCompaniesRepository() {
        }

        public static Iisys_TV5LinkedCompaniesRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_TV5LinkedCompaniesRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Static initializers run before Instance is first read, so this lock object exists in
        /// time even though it is declared below the property.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// The companies linked to one record: linkType is the suffix of its Link_CMP2 table (for
        /// example "SKL" for skills) and linkID the record's code as text.
        /// </summary>
        public List<welrobex_TV5LinkedCompanies> GetListLinkedCompanies(string linkType, string linkID)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("LinkType", linkType));
            parms.Add(new DataParameter("LinkID", linkID));

            // The procedure name and the LinkType and LinkID parameter names must match the
            // database procedure; both values are passed as text.
            List<isys_TV5LinkedCompaniesDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<isys_TV5LinkedCompaniesDTO>("isys_TV5LinkedCompanies", parms.ToArray());

            // Each DTO row is wrapped in its business type, keeping the order in which the
            // procedure returns the rows.
            return list.Wrap<welrobex_TV5LinkedCompanies>();
        }
    }
}
