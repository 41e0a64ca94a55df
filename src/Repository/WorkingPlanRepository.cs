/*
 * Looks up working plans through a single shared repository instance: it checks whether a plan
 * code exists, checks whether a name is already used by a different code, and lists every plan
 * sorted by name. Instance creates the repository lazily, using a lock and a null test before and
 * after taking it, and the setter can replace or clear that instance. The queries pass named
 * parameters to the shared data layer, and lists come back wrapped as Business.WorkingPlan
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class WorkingPlanRepository : IWorkingPlanRepository
    {
        private static object syncRoot = new Object();

        /// <summary>
        /// volatile makes an instance written by one thread visible to the unlocked null test that
        /// other threads run.
        /// </summary>
        private static volatile IWorkingPlanRepository instance;

        private WorkingPlanRepository() { }

        public static IWorkingPlanRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second test matters when a thread waited on the lock while another
                        // thread created the instance; without it, a second repository would be
                        // built and overwrite the first.
                        if (instance == null)
                        {
                            instance = new WorkingPlanRepository();
                        }
                    }
                }
                return instance;
            }
            set
            {
                // The setter does not take the lock; assigning null makes the next get build a new
                // WorkingPlanRepository.
                instance = value;
            }
        }

        public bool CheckWorkingPlanCodeExists(string code)
        {
            // The result depends only on what HasData reports for a WorkingPlan built from this
            // code.
            Business.WorkingPlan wp = new Business.WorkingPlan(code);
            if (wp.HasData())
            {
                return true;
            }
            return false;
        }

        public bool CheckWorkingPlanNameExists(string code, string name)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("code", code, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            ldp.Add(new welrobex.Common.Data.DataParameter("name", name, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            // The plan's own code is excluded, so a plan that keeps its current name is not a
            // clash; for example, renaming plan A to "Day" while plan B is already "Day" gives a
            // count of 1 and returns true.
            string where = @"WHERE WOP_Code <> @code AND WOP_Name = @name";

            int count = welrobex.Common.Data.DataLayer.GetDataLayer.GetCount<Data.WorkingPlanDTO>(null, where, null, ldp.ToArray());
            if (count != 0)
            {
                return true;
            }
            return false;
        }

        public List<Business.WorkingPlan> GetListAllWorkingPlan()
        {
            string query = @"ORDER BY WOP_Name ASC";

            // There is no WHERE clause, only ordering text, so every plan is returned in ascending
            // name order.
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<Data.WorkingPlanDTO>(null, null, query).Wrap();
        }
    }
}
