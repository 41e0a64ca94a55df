using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for address lists; the id-based calls take a contact id and split the
    /// addresses by its links in Contact_Addresses. The setter lets callers replace the instance.
    /// </summary>
    public sealed class AddressesRepository : IAddressesRepository
    {
        private static volatile IAddressesRepository instance;
        private static object syncRoot = new object();

        private AddressesRepository() { }

        public static IAddressesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AddressesRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        public List<Addresses> GetListAllAddresses()
        {
            string orderClause = "ORDER BY ADD_Line1 ASC";
            return DataLayer.GetDataLayer.GetObjectList<AddressesDTO>(null, null, orderClause, null).Wrap<Addresses>();
        }

        /// <summary>
        /// The addresses not yet linked to the contact, which it may still be given.
        /// </summary>
        public List<Addresses> GetListAvailableAddresses(int id)
        {
            return GetList("WHERE ADD_Id NOT IN (SELECT CAD_ADD_Id FROM Contact_Addresses WHERE CAD_CON_Id = @id) ORDER BY ADD_Line1 ASC", id);
        }

        /// <summary>
        /// The addresses linked to the contact.
        /// </summary>
        public List<Addresses> GetListCurrentAddresses(int id)
        {
            return GetList("WHERE ADD_Id IN (SELECT CAD_ADD_Id FROM Contact_Addresses WHERE CAD_CON_Id = @id) ORDER BY ADD_Line1 ASC", id);
        }

        private static List<Addresses> GetList(string whereClause, int id)
        {
            return DataLayer.GetDataLayer.GetObjectList<AddressesDTO>(null, null, whereClause, null, new DataParameter("id", id)).Wrap<Addresses>();
        }
    }
}
