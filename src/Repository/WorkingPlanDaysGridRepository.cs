/*
 * Lists the day rows of one working plan, joined to their plan day details and ordered by day
 * number, for showing as a grid.
 */
#region Workings

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using System.Linq;

#endregion Workings

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton reached through Instance, created once under a lock.
    /// </summary>
    public sealed class WorkingPlanDaysGridRepository : IWorkingPlanDaysGridRepository
    {

        #region Fields

        private static volatile IWorkingPlanDaysGridRepository instance;
        private static object syncRoot = new Object();

        #endregion Fields

        #region Constructors

        private WorkingPlanDaysGridRepository()
        {
        }

        #endregion Constructors

        #region Properties

        public static IWorkingPlanDaysGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new WorkingPlanDaysGridRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The inner join leaves out day rows with no matching plan day, so unassigned days do not
        /// appear.
        /// </summary>
        public List<WorkingPlanDaysGrid> GetListForWorkingPlanCode(string code)
        {
            List<JoinParameters> joinparams = new List<JoinParameters>()
            {
                new JoinParameters("Working Plan Days", "WOD_WPD_Code", "Working Plan Day", "WPD_Code", JoinParameters.JoinType.InnerJoin)
            };

            var parameters = new List<DataParameter>()
            {
                new DataParameter("code", code)
            };

            string extraParams = "WHERE WOD_WOP_Code = @code ORDER BY WOD_No ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<WorkingPlanDaysGridDTO>(customSQLString: extraParams, joinTables: joinparams, parameters: parameters.ToArray()).Wrap();
        }

        #endregion Methods
    }
}
