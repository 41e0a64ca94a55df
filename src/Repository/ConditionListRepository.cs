/*
 * Checks condition-list names and lists condition lists, either all of them or those linked to one
 * company, through a lazily created shared instance. Every query runs through
 * DataLayer.GetDataLayer on ConditionListDTO, and Wrap turns the rows into Business.ConditionList
 * objects. Filters use named DataParameter values, and the company filter works through the
 * Link_CMP2CNL link table.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single ConditionList classes
    /// </summary>
    public sealed class ConditionListRepository : IConditionListRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private ConditionListRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static IConditionListRepository Instance
        {
            // Double-checked creation: only the first caller that finds null inside the lock
            // builds the instance.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new ConditionListRepository();

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile IConditionListRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Check ConditionList name exists.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckConditionListNameExists(int code, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code),
                new DataParameter("name", name)
            };

            // CNL_Code is compared with an int parameter. The list with that code is excluded, so
            // keeping a list's own name is not a clash: code 4 named Standard counts only other
            // lists named Standard.
            string condition = $"WHERE CNL_Code <> @code AND CNL_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<ConditionListDTO>(null, condition, null, dataParameters.ToArray()) != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Get the condition lists for a company.
        /// </summary>
        /// <returns></returns>
        public List<Business.ConditionList> GetListConditionListForCompany(string code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code)
            };

            List<JoinParameters> jParams = new List<JoinParameters>();
            // The inner join to Link_CMP2CNL supplies LC2CNL_CMP_Code for the filter and drops
            // condition lists that have no company link.
            jParams.Add(new JoinParameters("Condition List", "CNL_Code", "Link_CMP2CNL", "LC2CNL_CNL_Code", JoinParameters.JoinType.InnerJoin));

            // The WHERE clause travels in the order argument, ahead of ORDER BY, because the
            // condition argument is null. Example: code C1 linked to lists 4 and 7 returns those
            // two, sorted by CNL_Name.
            string order = "WHERE LC2CNL_CMP_Code = @code ORDER BY CNL_Name";

            return DataLayer.GetDataLayer.GetObjectListJoin<ConditionListDTO>(null, null, order, jParams, null, dataParameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Get all condition lists.
        /// </summary>
        /// <returns></returns>
        public List<Business.ConditionList> GetListAllConditionList()
        {
            // Every condition list sorted by name, with no filter.
            string order = "ORDER BY CNL_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<ConditionListDTO>(null, null, order).Wrap();
        }
        #endregion
    }
}
