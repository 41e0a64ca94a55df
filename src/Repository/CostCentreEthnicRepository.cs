using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single CostCentreEthnic classes
    /// </summary>
    public sealed class CostCentreEthnicRepository : ICostCentreEthnicRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private CostCentreEthnicRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static ICostCentreEthnicRepository Instance
        {
            // Creates the instance on first read using double-checked locking, so concurrent first
            // callers share one object.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new CostCentreEthnicRepository();

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile ICostCentreEthnicRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Add specified ethnic cost centre.
        /// </summary>
        /// <param name="ethnicId">The ethnic id.</param>
        /// <param name="costCentreCode">The cost centre code.</param>
        /// <param name="value">The value.</param>
        public void Add(int ethnicId, string costCentreCode, string value)
        {
            // Any existing row for this ethnic id and cost centre is removed first, so at most one
            // remains afterwards. A null or empty value therefore clears the entry instead of
            // saving a blank.
            DeleteByEthnicIdAndCostCentre(ethnicId, costCentreCode);

            // Only a non-empty value is written back.
            if (value != null && value != "")
            {
                CostCentreEthnic cce = new CostCentreEthnic();
                cce.data.CCE_ETH_Id = ethnicId;
                cce.data.CCE_CC_Code = costCentreCode;
                cce.data.CCE_Value = value;
                cce.data.Save();
            }
        }

        /// <summary>
        /// Delete specified ethnic cost centre.
        /// </summary>
        /// <param name="costCentreCode">The cost centre code.</param>
        public void DeleteByEthnicIdAndCostCentre(int ethnicId, string costCentreCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("ethnicId", ethnicId),
                new DataParameter("costCentreCode", costCentreCode)
            };

            // Matches on both keys, so other cost centres for the same ethnic id are left
            // untouched.
            string condition = $"WHERE CCE_ETH_Id = @ethnicId AND CCE_CC_Code = @costCentreCode";

            DataLayer.GetDataLayer.DeleteObject<CostCentreEthnicDTO>(null, null, null, condition, null, dataParameters.ToArray());
        }

        /// <summary>
        /// Get all for specified cost centre.
        /// </summary>
        /// <param name="costCentreCode">The cost centre code.</param>
        /// <returns></returns>
        public List<Business.CostCentreEthnic> GetListAllCostCentreEthnicForCostCentre(string costCentreCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("costCentreCode", costCentreCode)
            };

            string condition = $"WHERE CCE_CC_Code = @costCentreCode";

            return DataLayer.GetDataLayer.GetObjectList<CostCentreEthnicDTO>(null, null, condition, null, dataParameters.ToArray()).Wrap();
        }
        #endregion
    }
}
