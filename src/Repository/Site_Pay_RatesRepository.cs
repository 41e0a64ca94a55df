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
        public sealed class Site_Pay_RatesRepository : ISite_Pay_RatesRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISite_Pay_RatesRepository instance;
            /// <summary>
            /// Lock object for the first creation of the instance only.
            /// </summary>
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            Site_Pay_RatesRepository()
            {

            }
            #endregion

            #region METHODS

            /// <summary>
            /// Double-checked creation: the outer test avoids locking once built, and the inner
            /// test prevents a second instance when two threads race.
            /// </summary>
            public static ISite_Pay_RatesRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new Site_Pay_RatesRepository();
                        }
                    }
                    return instance;
                }
                // Any assigned value, null included, replaces the instance seen by every caller.
                set
                {
                    instance = value;
                }
            }

            public List<Site_Pay_Rates> GetListSite_Pay_RatesBySiteCode(string siteCode)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("siteCode", siteCode));

                string whereClause = "WHERE SPR_SIT_Code = @siteCode";

                var list = GetDataLayer.GetObjectList<Site_Pay_RatesDTO>(null, null, whereClause, null, dataParameters.ToArray());

                return (List<Site_Pay_Rates>)list.Wrap();
            }

            /// <summary>
            /// Replaces rather than merges: every existing link for the site is removed first, so
            /// an empty or null list leaves the site with no pay rates.
            /// </summary>
            public void AddSite_AddressesListBySiteCode(string siteCode, List<int> payRates)
            {
                DeleteBySiteCode(siteCode);

                if (payRates != null && payRates.Count > 0)
                {
                    List<DataParameter> dataParameters = new List<DataParameter>();
                    dataParameters.Add(new DataParameter("siteCode", siteCode));

                    // The ids are ints, so joining them gives plain digits, e.g. [3, 7] becomes
                    // "IN (3,7)". Selecting from Pay_Rates means ids with no matching rate are
                    // dropped, and a duplicate id in the list is inserted once.
                    string sqlQuery = "INSERT INTO Site_Pay_Rates " +
                                    "(SPR_SIT_Code, SPR_PRA_Id) " +
                                    "SELECT @siteCode, PRA_Id " +
                                    "FROM Pay_Rates " +
                                    "WHERE PRA_Id IN (" + string.Join(",", payRates) + ")";

                    GetDataLayer.ExecuteRawQuery(sqlQuery, dataParameters.ToArray());
                }
            }

            /// <summary>
            /// Removes every pay rate link for the site; other tables are untouched.
            /// </summary>
            public void DeleteBySiteCode(string siteCode)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("siteCode", siteCode));

                string whereClause = "WHERE SPR_SIT_Code = @siteCode";

                GetDataLayer.DeleteObject<Site_Pay_RatesDTO>(null, null, null, whereClause, null, dataParameters.ToArray());
            }

            #endregion
        }
    }
}
