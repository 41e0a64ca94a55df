/*
 * Adds and removes links between one contact and addresses in Contact_Addresses through a lazily
 * created shared instance. Both methods build a contact parameter plus one numbered parameter per
 * address code, then run raw SQL through DataLayer.GetDataLayer. A null code list makes either
 * method do nothing. An empty list widens the statement to every address for an add, or to every
 * link of the contact for a delete.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for Contact_Addresses classes
    /// </summary>
    public sealed class Contact_AddressesRepository : IContact_AddressesRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private Contact_AddressesRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static IContact_AddressesRepository Instance
        {
            // Double-checked creation keeps concurrent first callers from building two instances.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new Contact_AddressesRepository();

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile IContact_AddressesRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Add codes list by contact.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="codes">The codes.</param>
        public void AddCodesListByContact(int contact, List<string> codes)
        {
            if (codes != null)
            {
                List<DataParameter> dataParameters = new List<DataParameter>
                {
                    new DataParameter("contact", contact)
                };

                // Each code gets its own numbered parameter, so no value is pasted into the SQL:
                // codes ["5", "9"] give placeholders @code0 and @code1 bound to 5 and 9.
                List<string> codeParameters = new List<string>();
                for (int i = 0; i < codes.Count; i++)
                {
                    codeParameters.Add("@code" + i);
                    dataParameters.Add(new DataParameter("code" + i, codes[i]));
                }

                // With no codes the condition is empty, so the SELECT covers every row of
                // Addresses; otherwise it becomes, for two codes, WHERE ADD_Id IN (@code0,
                // @code1).
                string condition = codes.Count == 0 ? "" : "WHERE ADD_Id IN (" + string.Join(", ", codeParameters) + ")";

                // A single INSERT ... SELECT pairs @contact with each selected ADD_Id, writing all
                // the rows in one statement.
                string sql = "INSERT INTO Contact_Addresses " +
                            "(CAD_CON_Id, " +
                            "CAD_ADD_Id) " +
                            "SELECT @contact, " +
                            "ADD_Id " +
                            "FROM [Addresses] " +
                            condition;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, dataParameters.ToArray());
            }
        }

        /// <summary>
        /// Delete codes list by contact.
        /// </summary>
        /// <param name="contact">The contact.</param>
        public void DeleteCodesListByContact(int contact, List<string> codes)
        {
            if (codes != null)
            {
                List<DataParameter> dataParameters = new List<DataParameter>
                {
                    new DataParameter("contact", contact)
                };

                List<string> codeParameters = new List<string>();
                for (int i = 0; i < codes.Count; i++)
                {
                    codeParameters.Add("@code" + i);
                    dataParameters.Add(new DataParameter("code" + i, codes[i]));
                }

                // The contact filter is always present. With no codes every address link of that
                // contact is removed; otherwise only the listed IDs are, so contact 12 with codes
                // ["5"] deletes only the (12, 5) row.
                string condition = codes.Count == 0 ? "WHERE CAD_CON_ID = @contact" : "WHERE CAD_CON_ID = @contact AND CAD_ADD_Id IN (" + string.Join(", ", codeParameters) + ")";

                string sql = "DELETE FROM Contact_Addresses " + condition;

                DataLayer.GetDataLayer.ExecuteRawQuery(sql, dataParameters.ToArray());
            }
        }
        #endregion
    }
}
