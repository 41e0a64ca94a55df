/*
 * Looks up site status types: checks whether a code or a description is already taken, and lists
 * the types by description, either all of them or only those linked to one employee at one site.
 * Every query goes through GetDataLayer with named parameters, and Wrap turns the DTO rows into
 * Site_Status_Type objects. Callers share one instance, which Instance creates the first time it
 * is read.
 */
using System;
namespace iTimeBusinessLayer
{
    using System.Collections.Generic;
    using System.Linq;
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using System.Web;
    using static welrobex.Common.Data.DataLayer;

    namespace Repository
    {

        // Sealed MEANS CANNOT INHERIT FROM IT. 
        public sealed class Site_Status_TypeRepository : ISite_Status_TypeRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISite_Status_TypeRepository instance;
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// With no access modifier the constructor is private, so the Instance getter is the
            /// only place that creates an object.
            /// </summary>
            Site_Status_TypeRepository()
            {

            }
            #endregion

            #region METHODS

            public static ISite_Status_TypeRepository Instance
            {
                get
                {
                    // The outer null check avoids the lock once the instance exists. The inner
                    // check stops two threads that both saw null from each building an instance.
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new Site_Status_TypeRepository();
                        }
                    }
                    return instance;
                }
                // The setter swaps in any implementation of the interface without taking the lock,
                // and later reads of Instance return that object.
                set
                {
                    instance = value;
                }
            }

            /// <summary>
            /// The lookup is left to Site_Status_Type itself; this method only reports the object's
            /// HasData result.
            /// </summary>
            public bool CheckSite_Status_TypeCodeExists(string code)
            {
                Site_Status_Type site_status_type = new Site_Status_Type(code);
                return site_status_type.HasData();
            }

            public bool CheckSite_Status_TypeNameExists(string code, string name)
            {
                List<DataParameter> searchArgs = new List<DataParameter>();
                searchArgs.Add(new DataParameter("code", code));
                searchArgs.Add(new DataParameter("name", name));

                // Rows with the caller's own code are excluded so that a type does not clash with
                // itself when it is edited. For code A and name Closed, the result is true only
                // when a different code already has the description Closed.
                string whereClause = "WHERE SST_Code <> @code AND " +
                    "SST_Description = @name";

                if (GetDataLayer.GetCount<Site_Status_TypeDTO>(null, whereClause, null, searchArgs.ToArray()) > 0)
                {
                    return true;
                }
                
                return false;
            }

            public List<Site_Status_Type> GetListAllSite_Status_Type()
            {
                string orderClause = "ORDER BY SST_Description ASC";

                var list = GetDataLayer.GetObjectList<Site_Status_TypeDTO>(null, null, orderClause, null);

                return (List<Site_Status_Type>)list.Wrap();
            }

            public List<Site_Status_Type> GetListAllSite_Status_TypeForClockNumberAndSiteCode(int clockNumber, string siteCode)
            {
                List<JoinParameters> joinList = new List<JoinParameters>();
                // The inner join on SST_Code = ESS_SST_Code keeps only types that have an
                // Employee_Site_Status row.
                joinList.Add(new JoinParameters(
                        "Site_Status_Type",
                        "SST_Code",
                        "Employee_Site_Status",
                        "ESS_SST_Code",
                        JoinParameters.JoinType.InnerJoin));

                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("clockNumber", clockNumber));
                dataParameters.Add(new DataParameter("siteCode", siteCode));

                // The ORDER BY is carried in the where string because the order argument is passed
                // as null.
                string whereClause = "WHERE ESS_Clock_No = @clockNumber AND ESS_SIT_Code = @siteCode ORDER BY SST_Description ASC";
                var list = GetDataLayer.GetObjectListJoin<Site_Status_TypeDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

                return (List<Site_Status_Type>)list.Wrap();
            }

            /// <summary>
            /// Runs the same query and ordering as GetListAllSite_Status_Type.
            /// </summary>
            public List<Site_Status_Type> GetListAllSiteStatusType()
            {
                string orderClause = "ORDER BY SST_Description ASC";

                var list = GetDataLayer.GetObjectList<Site_Status_TypeDTO>(null, null, orderClause, null);

                return (List<Site_Status_Type>)list.Wrap();
            }

            #endregion
        }
    }
}
