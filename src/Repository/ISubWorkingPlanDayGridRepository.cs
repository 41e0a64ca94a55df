/*
 * Declares one read of SubWorkingPlanDayGrid rows for a working plan day code string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISubWorkingPlanDayGridRepository
    {
        List<SubWorkingPlanDayGrid> GetListSubWorkingPlanDayGridForWorkingPlanDay(string code);
    }
}
