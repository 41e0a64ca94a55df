/*
 * Declares flexi rota access per clock number: a bool check and the matching EmployeesFlexi list.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEmployeesFlexiRepository 
    {
        bool CheckFlexiRotaForClockNo(int ClockNumber);
        List<EmployeesFlexi> GetEmployeeFlexiListForClockNo(int ClockNumber);
    }
}
