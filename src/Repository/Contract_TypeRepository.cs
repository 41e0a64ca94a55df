/*
 * Checks contract-type codes and descriptions for clashes and lists every contract type, through a
 * lazily created shared instance. All queries run through DataLayer.GetDataLayer on
 * Contract_TypeDTO. The two checks share one shape, counting other rows with the same value, and
 * the listing uses Wrap to build Business.Contract_Type objects.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single Contract_Type classes.
    /// </summary>
    public sealed class Contract_TypeRepository : IContract_TypeRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private Contract_TypeRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static IContract_TypeRepository Instance
        {
            // Double-checked creation; the setter swaps the instance for all callers without
            // locking.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new Contract_TypeRepository();

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        private static object syncRoot = new object();
        private static volatile IContract_TypeRepository instance;
        #endregion

        #region Public Implementation
        /// <summary>
        /// Check contract type code exists.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public bool CheckContract_TypeCodeExists(int id, string code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("id", id),
                new DataParameter("code", code)
            };

            // The record with the given CNT_Id is excluded, so an edit that keeps its own code is
            // not a clash; any other row with the same CNT_Code gives a non-zero count and true.
            string condition = $"WHERE CNT_Id <> @id AND CNT_Code = @code";
            if (DataLayer.GetDataLayer.GetCount<Contract_TypeDTO>(null, condition, null, dataParameters.ToArray()) != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check contract type name exists.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckContract_TypeNameExists(int id, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>
            {
                new DataParameter("id", id),
                new DataParameter("name", name)
            };

            // The name is compared with CNT_Description, the column the listing sorts by. Example:
            // id 2 with name Permanent returns true only when a row with another id has the
            // description Permanent.
            string condition = $"WHERE CNT_Id <> @id AND CNT_Description = @name";
            if (DataLayer.GetDataLayer.GetCount<Contract_TypeDTO>(null, condition, null, dataParameters.ToArray()) != 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Get all contract types.
        /// </summary>
        /// <returns></returns>
        public List<Business.Contract_Type> GetListAllContract_Type()
        {
            // Every contract type sorted by description, with no filter.
            string order = "ORDER BY CNT_Description ASC";

            return DataLayer.GetDataLayer.GetObjectList<Contract_TypeDTO>(null, null, order).Wrap();
        }
        #endregion
    }
}
