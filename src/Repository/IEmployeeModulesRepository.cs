/*
 * Declares a single lookup of EmployeeModules by clock number.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    
    public interface IEmployeeModulesRepository
    {
        EmployeeModules GetEmployeeModulesByClockNo(int ClockNo);
    }
}
