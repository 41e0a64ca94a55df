/*
 * Provides company-group name checks and a name-sorted listing through a lazily created shared
 * instance. Both methods query Company_GroupDTO through DataLayer.GetDataLayer, and the listing
 * turns rows into Business.Company_Group objects with Wrap.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single Company_Group classes
    /// </summary>
    public sealed class Company_GroupRepository : ICompany_GroupRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private Company_GroupRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static ICompany_GroupRepository Instance
        {
            // The same double-checked pattern is used here: the inner null test inside the lock
            // keeps a second thread from creating another instance.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new Company_GroupRepository();

                return instance;
            }
            // Swaps the shared instance for all callers without locking; null makes the next get
            // build a new one.
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile ICompany_GroupRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Check Company_Group name exists.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckCompanyGroupNameExists(int id, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("id", id),
                new DataParameter("name", name)
            };

            // The group with the given ID is excluded, so saving a group under its current name is
            // not a duplicate: id 3 named Sales counts only other groups named Sales, and any
            // non-zero count returns true.
            string condition = $"WHERE CGR_ID <> @id AND CGR_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<Company_GroupDTO>(null, condition, null, dataParameters.ToArray()) != 0)
                return true;
            else
                return false;

         }

        /// <summary>
        /// Get all Company_Group.
        /// </summary>
        /// <returns></returns>
        public List<Business.Company_Group> GetListCompanyGroupAll()
        {
            // Sorted by CGR_Name only, with no condition applied.
            string order = "ORDER BY CGR_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<Company_GroupDTO>(null, null, order).Wrap();
        }
        #endregion
    }
}
