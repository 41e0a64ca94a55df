/*
 * Keeps the numbered day rows of a working plan. The rows are rebuilt as 1..N blank days, and then
 * plan-day codes are assigned to chosen day numbers.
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
    public sealed class WorkingPlanDaysRepository : IWorkingPlanDaysRepository
    {

        #region Fields

        private static volatile IWorkingPlanDaysRepository instance;
        private static object syncRoot = new Object();

        #endregion Fields

        #region Constructors

        private WorkingPlanDaysRepository()
        {
        }

        #endregion Constructors

        #region Properties

        public static IWorkingPlanDaysRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new WorkingPlanDaysRepository();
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

        public WorkingPlanDays GetByCodeAndDay(string code, int no)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("code", code),
                new DataParameter("no", no)
            };

            string extraParams = "WHERE WOD_WOP_Code = @code AND WOD_No = @no";

            return DataLayer.GetDataLayer.GetObject<WorkingPlanDaysDTO>(customSQLString: extraParams, parameters: parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Removes all existing day rows for the plan, then saves days 1..totalDays with no plan
        /// day set. A totalDays of 0 or less just clears the plan.
        /// </summary>
        public void CreateRotaDays(string code, int totalDays)
        {
            DeleteByWorkingPlan(code);

            for (int i = 1; i <= totalDays; i++)
            {
                var dayAllocation = new WorkingPlanDays();
                dayAllocation.data.WOD_WOP_Code = code;
                dayAllocation.data.WOD_No = i;
                dayAllocation.data.Save();
            }
        }

        public void DeleteByWorkingPlan(string code)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("code", code)
            };

            string extraParams = "WHERE WOD_WOP_Code = @code";

            DataLayer.GetDataLayer.DeleteObject<WorkingPlanDaysDTO>(customSQLString: extraParams, parameters: parameters.ToArray());
        }

        /// <summary>
        /// Each listed day number is loaded and given the plan day code. A null code is stored as
        /// an empty string, so the day is cleared.
        /// </summary>
        public void UpdateWorkingPlanDays(string key, string workingPlanDayCode, List<int> rows)
        {
            foreach (int i in rows)
            {
                var workinplanday = GetByCodeAndDay(key, i);
                workinplanday.data.WOD_WPD_Code = workingPlanDayCode is null ? "" : workingPlanDayCode;
                workinplanday.data.Save();
            }

        }

        #endregion Methods
    }
}
