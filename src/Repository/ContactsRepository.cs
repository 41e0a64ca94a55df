/*
 * Lists every contact, sorted by CON_Name, through a lazily created shared instance. The query
 * runs through DataLayer.GetDataLayer on ContactsDTO, and Wrap turns the rows into
 * Business.Contacts objects.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single Contacts classes
    /// </summary>
    public sealed class ContactsRepository : IContactsRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private ContactsRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static IContactsRepository Instance
        {
            // Double-checked creation; the inner null test stops concurrent first callers from
            // building two instances.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new ContactsRepository();

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile IContactsRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Get all contacts.
        /// </summary>
        /// <returns></returns>
        public List<Business.Contacts> GetListAllContacts()
        {
            // Sorted by name only, with no condition passed.
            string order = "ORDER BY CON_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<ContactsDTO>(null, null, order).Wrap();
        }
        #endregion
    }
}
