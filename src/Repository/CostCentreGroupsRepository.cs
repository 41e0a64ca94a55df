using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single CostCentreGroups classes
    /// </summary>
    public sealed class CostCentreGroupsRepository : ICostCentreGroupsRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private CostCentreGroupsRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static ICostCentreGroupsRepository Instance
        {
            // Creates the instance on first read using double-checked locking, so concurrent first
            // callers share one object.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new CostCentreGroupsRepository();

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile ICostCentreGroupsRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Check cost centre group code exists.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public bool CheckCostCentreGroupCodeExists(string code)
        {
            // True when a cost centre group with this exact code exists.
            return new CostCentreGroups(code).HasData();
        }

        /// <summary>
        /// Check cost centre group name exists.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckCostCentreGroupNameExists(string code, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code),
                new DataParameter("name", name)
            };

            // Excludes the group's own code, so keeping an unchanged name on save is not reported
            // as a duplicate.
            string condition = $"WHERE CCG_Code <> @code AND CCG_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<CostCentreGroupsDTO>(null, condition, null, dataParameters.ToArray()) != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get all cost centre groups.
        /// </summary>
        /// <returns></returns>
        public List<Business.CostCentreGroups> GetListAllCostCentreGroups()
        {
            string order = "ORDER BY CCG_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<CostCentreGroupsDTO>(null, null, order).Wrap();
        }
        #endregion
    }
}
