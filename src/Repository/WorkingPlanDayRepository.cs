/*
 * Reads working plan days: checks whether a code or description is already used, lists plan days,
 * and finds the plan day that applies to an employee on a given date. That last lookup first tries
 * a dated working plan record for the employee. If there is none, it falls back to the day of the
 * employee's repeating working plan that the date lands on.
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
    /// Singleton reached through Instance, with the same double-checked locking as the other
    /// repositories.
    /// </summary>
    public sealed class WorkingPlanDayRepository : IWorkingPlanDayRepository
    {

        #region Fields

        private static volatile IWorkingPlanDayRepository instance;
        private static object syncRoot = new Object();

        #endregion Fields

        #region Constructors

        private WorkingPlanDayRepository()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Once an instance exists, the outer null check skips the lock; the setter swaps the
        /// instance without locking.
        /// </summary>
        public static IWorkingPlanDayRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new WorkingPlanDayRepository();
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

        public bool CheckWorkingPlanDayCodeExists(string code)
        {
            return new WorkingPlanDay(code).HasData();
        }

        /// <summary>
        /// Rows whose code equals the given code are left out of the count, so a plan day keeping
        /// its own description is not a duplicate.
        /// </summary>
        public bool CheckWorkingPlanDayNameExists(string code, string name)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("code", code),
                new DataParameter("name", name)
            };

            string extraParams = "WHERE WPD_Code <> @code AND WPD_Description = @name";

            var workingdays = DataLayer.GetDataLayer.GetCount<WorkingPlanDayDTO>(customSQLString: extraParams, parameters: parameters.ToArray());
            if (workingdays != 0)
                return true;
            return false;
        }

        public List<WorkingPlanDay> GetListAllWorkingPlanDayForCompaniesList(List<string> companies )
        {
            var parameters = new List<DataParameter>();
            var parameterNames = new List<string>();
            if (companies != null)
            {
                for (int i = 0; i < companies.Count; i++)
                {
                    parameterNames.Add("@cmp" + i);
                    parameters.Add(new DataParameter("cmp" + i, companies[i]));
                }
            }
            // A null or empty list gives IN (NULL), which SQL never treats as true, so no rows are
            // returned.
            string stringOfCompanies = parameterNames.Count > 0 ? string.Join(", ", parameterNames) : "NULL";
            string customSQLString = "SELECT * FROM [Working Plan Day] WHERE EXISTS (SELECT LC2WPD_WPD_Code FROM Link_CMP2WPD WHERE LC2WPD_CMP_Code IN (" + stringOfCompanies + ") AND LC2WPD_WPD_Code = [Working Plan Day].WPD_Code) ORDER BY WPD_Code ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<WorkingPlanDayDTO>(selectSQL: customSQLString, parameters: parameters.ToArray()).Wrap();
        }

        public List<WorkingPlanDay> GetListAllWorkingPlanDay()
        {
            string extraParams = "ORDER BY WPD_Description ASC";

            return DataLayer.GetDataLayer.GetObjectList<WorkingPlanDayDTO>(customSQLString: extraParams).Wrap();
        }

        /// <summary>
        /// The shift date's time part is dropped so that it matches the stored date.
        /// </summary>
        public WorkingPlanDay GetWorkingPlanDayForClockNumberAndShiftDate(int clockNo, DateTime shiftDate)
        {
            WorkingPlanDay tmpWorkingPlanDay;

            List<JoinParameters> joinparams = new List<JoinParameters>()
            {
                new JoinParameters("Working Plan Day", "WPD_Code", "Working Plan Records", "WPR_WPD_Code", JoinParameters.JoinType.RightJoin)
            };

            var parameters = new List<DataParameter>()
            {
                new DataParameter("clockNo", clockNo),
                new DataParameter("shiftDate", shiftDate.Date)
            };

            string extraParams = "WHERE WPR_Clock_No = @clockNo AND WPR_Shift_Date = @shiftDate";

            // First choice: an explicit working plan record for this clock number and date.
            tmpWorkingPlanDay = DataLayer.GetDataLayer.GetObjectJoin<WorkingPlanDayDTO>(customSQLString: extraParams, joinTables: joinparams, parameters: parameters.ToArray()).Wrap();

            //Working plans day are not linked by default
            if (!tmpWorkingPlanDay.HasData())
            {
                joinparams = new List<JoinParameters>()
                {
                    new JoinParameters("Working Plan Day", "WPD_Code", "Working Plan Days", "WOD_WPD_Code", JoinParameters.JoinType.RightJoin),
                    new JoinParameters("Working Plan Days", "WOD_WOP_Code", "Working Plan", "WOP_Code", JoinParameters.JoinType.RightJoin)
                };
                // Fallback slot: a plan start 3 days before the shift date with a 14-day plan
                // gives 3 % 14 + 1 = 4. A date before the plan start gives slot 0, and a plan with
                // 0 days always uses slot 1.
                extraParams = "WHERE WOD_WOP_Code = WOP_Code AND WOD_No = CASE WHEN DATEDIFF(dd, WOP_Date, @shiftDate) < 0 THEN 0 WHEN WOP_Days = 0 THEN 1 ELSE (DATEDIFF(dd, WOP_Date, @shiftDate) % (WOP_Days) + 1) END AND WOP_Code = (SELECT EMP_WOP_Code FROM Employees WHERE EMP_ClockNumber = @clockNo)";
                tmpWorkingPlanDay = DataLayer.GetDataLayer.GetObjectJoin<WorkingPlanDayDTO>(customSQLString: extraParams, joinTables: joinparams, parameters: parameters.ToArray()).Wrap();
            }

            return tmpWorkingPlanDay;
            
        }

        /// <summary>
        /// Lists plan days whose code matches; the code is bound under the parameter name ClockNo.
        /// </summary>
        public List<WorkingPlanDay> get_WorkingPlanDayByCode(string WPD_Code)
        {
            return DataLayer.GetDataLayer.GetObjectList<WorkingPlanDayDTO>(customSQLString: "WHERE WPD_Code = @ClockNo", parameters: new DataParameter("ClockNo", WPD_Code)).Wrap();
        }

        #endregion Methods
    }
}
