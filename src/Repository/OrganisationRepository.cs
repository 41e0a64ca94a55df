/*
 * Keeps one shared repository instance for organisation records and answers two queries through
 * the common data layer: whether another organisation already uses a name, and a name-sorted list
 * of every organisation. Both queries build parameter arrays whose names match the placeholders in
 * their SQL fragments.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class OrganisationRepository : IOrganisationRepository
    {
        private OrganisationRepository()
        {

        }

        private static volatile IOrganisationRepository instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Double-checked locking creates the instance at most once across threads, and the
        /// volatile field makes the finished object visible to them all; the setter replaces the
        /// instance that every later caller gets.
        /// </summary>
        public static IOrganisationRepository Instance
        {
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new OrganisationRepository();
                return instance;
            }
            set => instance = value;
        }

        /// <summary>
        /// Rows whose ORG_ID equals id are left out, so a record keeps its own name without
        /// clashing; for example, id 5 named "North" returns false unless some other id is also
        /// "North".
        /// </summary>
        public bool CheckOrganisationNameExists(int id, string name)
        {
            var param = new System.Collections.Generic.List<DataParameter>()
            {
                new DataParameter("id",id),
                new DataParameter("name",name)
                
            }.ToArray();

            string whereclause = "WHERE ORG_ID <> @id AND ORG_Name = @name";

            bool exists = false;
            if (welrobex.Common.Data.DataLayer.GetDataLayer.GetCount<OrganisationDTO>(null, whereclause, null, param) == 0)
                exists = false;
            else
                exists = true;

            return exists;
        }


        public List<Organisation> GetListAllOrganisations()
        {
            string orderby = "ORDER BY ORG_Name ASC";

            // The wrapped result is cast through object, so it must already be a List of
            // Organisation or the cast throws at run time.
            return (List<Organisation>)(object)ExtensionMethods.Wrap(welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<OrganisationDTO>(null, null, orderby, null, new DataParameter[0]));
        }
    }
}
