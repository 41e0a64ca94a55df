/*
 * Working plan day code and name checks, reads of all days or for a list of companies, a
 * single-day lookup by clock number and shift date, and a by-code read that returns a list.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingPlanDayRepository
    {
        bool CheckWorkingPlanDayCodeExists(string code);
        bool CheckWorkingPlanDayNameExists(string code, string name);
        List<WorkingPlanDay> GetListAllWorkingPlanDay();
        List<WorkingPlanDay> GetListAllWorkingPlanDayForCompaniesList(List<string> companies);
        WorkingPlanDay GetWorkingPlanDayForClockNumberAndShiftDate(int clockNo, System.DateTime shiftDate);
        List<WorkingPlanDay> get_WorkingPlanDayByCode(string WPD_Code);
    }
}
