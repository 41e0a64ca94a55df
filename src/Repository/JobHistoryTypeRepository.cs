/*
 * Reads job history types through the shared data layer and wraps each DTO row as a JobHistoryType
 * object: all types sorted by name, the types linked to one company, and a count query that checks
 * for a duplicate name. The single repository is created lazily under a lock by Instance, and the
 * setter can replace it.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for job history types
    /// </summary>
    public sealed class JobHistoryTypeRepository : IJobHistoryTypeRepository
    {
        /// <summary>
        /// The volatile field is read without the lock in Instance; the second null check inside
        /// the lock keeps creation to one object.
        /// </summary>
        private static volatile IJobHistoryTypeRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private JobHistoryTypeRepository() { }
        public static IJobHistoryTypeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new JobHistoryTypeRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// True when another type, not the one with this code, already has the name.
        /// </summary>
        public bool CheckJobHistoryTypeNameExists(int code, string name)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("code", code));
            searchArgs.Add(new DataParameter("name", name));

            // The type's own code is excluded, so renaming type 3 to the name it already has
            // returns false, while a different type holding that name returns true.
            string whereClause = "WHERE JBT_Code <> @code AND JBT_Name = @name";

            return GetDataLayer.GetCount<JobHistoryTypeDTO>(null, whereClause, null, searchArgs.ToArray()) > 0;
        }

        public List<JobHistoryType> GetListAllJobHistoryType()
        {
            // With no filter, the order clause alone fills the where-clause argument.
            string orderClause = "ORDER BY JBT_Name ASC";

            var list = GetDataLayer.GetObjectList<JobHistoryTypeDTO>(null, null, orderClause, null);

            return (List<JobHistoryType>)list.Wrap();
        }

        /// <summary>
        /// Only types linked to the company through Link_CMP2JBT, sorted by name.
        /// </summary>
        public List<JobHistoryType> GetListJobHistoryTypeForCompany(string code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("code", code));

            List<JoinParameters> joinList = new List<JoinParameters>();
            // The inner join on Link_CMP2JBT drops types that have no link to any company and
            // supplies the LC2JBT_CMP_Code column that the where clause filters on.
            joinList.Add(new JoinParameters(
                    "JOB HISTORY TYPE",
                    "JBT_Code",
                    "Link_CMP2JBT",
                    "LC2JBT_JBT_Code",
                    JoinParameters.JoinType.InnerJoin));

            string whereClause = "WHERE LC2JBT_CMP_Code = @code ORDER BY JBT_Name";
            var list = GetDataLayer.GetObjectListJoin<JobHistoryTypeDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

            return (List<JobHistoryType>)list.Wrap();
        }
    }
}
