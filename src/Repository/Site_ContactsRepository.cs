/*
 * Reads and replaces the set of contacts linked to a site in the Site_Contacts table. Adding a
 * list first removes every existing link for the site, then inserts rows only for ids present in
 * Contacts, so the list passed in becomes the whole set. Every query goes through the shared data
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
    public sealed class Site_ContactsRepository : ISite_ContactsRepository
    {
        private static volatile ISite_ContactsRepository instance;
        private static object syncRoot = new Object();

        private Site_ContactsRepository() { }

        public static ISite_ContactsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The inner check ensures that threads racing on the first read still
                        // create just one instance.
                        if (instance == null)
                            instance = new Site_ContactsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        #region public methods

        public List<Business.Site_Contacts> GetListSite_ContactsBySiteCode(string siteCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Static));

            string query = "WHERE SCO_SIT_Code = @siteCode";


            return DataLayer.GetDataLayer.GetObjectList<Site_ContactsDTO>(null, null, query, null, parameters.ToArray()).Wrap();
        }

        public void AddSite_ContactsListBySiteCode(string siteCode, List<int> contacts)
        {
            // Deleting first turns the call into a replace; passing null or an empty list simply
            // clears the site's contacts.
            DeleteBySiteCode(siteCode);

            // Ideally should be a stored procedure that we can just call with a comma-separated-string but there isn't really anything like that in iTime.
            if (contacts != null && contacts.Count > 0)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Static));

                // Joining a list of ints produces only digits and commas, such as IN (2,5,9). Ids
                // with no matching Contacts row add nothing, and a repeated id still links each
                // contact once.
                string query = ("INSERT INTO Site_Contacts (SCO_SIT_Code, SCO_CON_Id) SELECT @siteCode, CON_Id FROM Contacts WHERE CON_Id IN (" + String.Join(",", contacts) + ")");

                DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }

        public void DeleteBySiteCode(string siteCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Static));

            // Every contact link for the site matches this clause and is removed.
            string query = "WHERE SCO_SIT_Code = @siteCode";

            //# epdf 058999
            DataLayer.GetDataLayer.DeleteObject<Site_ContactsDTO>(null, null, null, query, null, parameters.ToArray());
        }
        #endregion
    }
}
