/*
 * Fetches the link-grouped-exception record for one exception code. The fetch goes through a
 * lazily created shared repository instance, which callers reach via Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;


namespace iTimeBusinessLayer.Repository
{
    public sealed class Link_Grouped_ExceptionsRepository : ILink_Grouped_ExceptionsRepository
    {
        private static readonly object syncRoot = new Object();
        /// <summary>
        /// Held in a volatile field so that a thread skipping the lock in the getter still sees a
        /// fully built instance.
        /// </summary>
        private static volatile ILink_Grouped_ExceptionsRepository instance;

        private Link_Grouped_ExceptionsRepository() { }

        #region Singleton instance
        /// <summary>
        /// Property to retreive the singleton object
        /// </summary>
        public static ILink_Grouped_ExceptionsRepository Instance
        {
            // Double-checked locking: the outer check avoids the lock once the instance exists,
            // and the inner check stops two racing threads from each creating one.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_Grouped_ExceptionsRepository();
                        }
                    }
                }

                return instance;
            }
            // Lets callers swap in any implementation of the interface. Later reads of Instance
            // return that implementation instead of creating one.
            set { instance = value; }
        }
        #endregion

        public Link_Grouped_Exceptions GetLink_Grouped_ExceptionsByExceptionCode(int exceptionCode)
        {
            List<DataParameter> cParams = new List<DataParameter>();
            cParams.Add(new DataParameter("exceptionCode", (object)exceptionCode, DataParameter.ParamDirection.Input));
            // Only a WHERE fragment is passed. The @exceptionCode placeholder must match the
            // parameter name added above.
            string sql = @"WHERE LGE_EXC_Code = @exceptionCode";
            // The DTO returned by the data layer is wrapped into the business object before it is
            // returned.
            return DataLayer.GetDataLayer.GetObject<Link_Grouped_ExceptionsDTO>(customSQLString: sql, parameters: cParams.ToArray()).Wrap();

        }

    }
}
