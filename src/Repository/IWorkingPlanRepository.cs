/*
 * Working plan code and name checks and a read of all plans.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingPlanRepository
    {
        bool CheckWorkingPlanCodeExists(string code);
        bool CheckWorkingPlanNameExists(string code, string name);

        List<WorkingPlan> GetListAllWorkingPlan();
    }
}
