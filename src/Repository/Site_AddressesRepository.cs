/*
 * Reads and replaces the set of addresses linked to a site in the Site_Addresses table. Adding a
 * list always deletes the site's existing links first, then inserts one row per listed id that is
 * found in Addresses, so the list given becomes the whole set. Queries go through the shared data
 * layer, and one lazily created instance is shared through Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Site_AddressesRepository : ISite_AddressesRepository
    {
        private static volatile ISite_AddressesRepository instance;
        private static object syncRoot = new Object();

        private Site_AddressesRepository() { }

        public static ISite_AddressesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Re-checked under the lock so that only one instance is ever built by
                        // concurrent first readers.
                        if (instance == null)
                            instance = new Site_AddressesRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        #region public methods

        public List<Business.Site_Addresses> GetListSite_AddressesBySiteCode(string siteCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Static));

            string query = "WHERE SAD_SIT_Code = @siteCode";


            return DataLayer.GetDataLayer.GetObjectList<Site_AddressesDTO>(null, null, query, null, parameters.ToArray()).Wrap();
        }

        public void AddSite_AddressesListBySiteCode(string siteCode, List<int> addresses)
        {
            // Running the delete first makes this a full replace: a null or empty list leaves the
            // site with no addresses.
            DeleteBySiteCode(siteCode);

            // Ideally should be a stored procedure that we can just call with a comma-separated-string but there isn't really anything like that in iTime.
            if (addresses != null && addresses.Count > 0) {

                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Static));

                // The ids are ints, so the join yields only digits and commas, for example 3, 8
                // gives IN (3,8). Selecting from Addresses skips ids with no address row, and IN
                // matches each address once however often its id repeats in the list.
                string query = ("INSERT INTO Site_Addresses (SAD_SIT_Code, SAD_ADD_Id) SELECT @siteCode, ADD_Id FROM Addresses WHERE ADD_Id IN (" + String.Join(",", addresses) + ")");

                DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteBySiteCode(string siteCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Static));

            // This removes every address link for the site.
            string query = "WHERE SAD_SIT_Code = @siteCode";

            //# epdf 058999 
            DataLayer.GetDataLayer.DeleteObject<Site_AddressesDTO>(null, null, null, query, null, parameters.ToArray());

        }
        #endregion
    }

}
