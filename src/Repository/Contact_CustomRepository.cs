/*
 * Fetches the Contact_Custom record for a contact through a lazily created shared instance. The
 * lookup filters Contact_CustomDTO on the contact ID through DataLayer.GetDataLayer and wraps the
 * single result into a Business Contact_Custom.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single Contact_Custom classes
    /// </summary>
    public sealed class Contact_CustomRepository : IContact_CustomRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private Contact_CustomRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static IContact_CustomRepository Instance
        {
            // Double-checked creation; the setter swaps the shared instance without locking.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new Contact_CustomRepository();

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile IContact_CustomRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Get contact details by contact code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public Contact_Custom GetContact_CustomByContactCode(int code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code)
            };

            // The filter is on CCU_CON_Id, the column holding the contact ID, so the code argument
            // is a contact ID. GetObject yields one record, which Wrap converts.
            string condition = "WHERE CCU_CON_Id = @code";

            return DataLayer.GetDataLayer.GetObject<Contact_CustomDTO>(null, null, null, condition, null, dataParameters.ToArray()).Wrap();
        }
        #endregion
    }
}
