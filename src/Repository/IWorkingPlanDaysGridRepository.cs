/*
 * One grid read of working plan days for a plan code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingPlanDaysGridRepository
    {
        List<WorkingPlanDaysGrid> GetListForWorkingPlanCode(string code);
    }
}
