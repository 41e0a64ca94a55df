/*
 * Rota day creation from a code and a day total, deletion by plan, a single-day lookup, and an
 * update over a list of rows.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingPlanDaysRepository
    {
        void CreateRotaDays(string code, int totalDays);
        void DeleteByWorkingPlan(string code);
        WorkingPlanDays GetByCodeAndDay(string code, int no);
        void UpdateWorkingPlanDays(string key, string workingPlanDayCode, List<int> rows);
    }
}
