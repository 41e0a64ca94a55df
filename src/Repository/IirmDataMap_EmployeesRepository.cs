/*
 * One void unmapping of employees by company and an int action.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IirmDataMap_EmployeesRepository
    {
        void UnmapEmployees(string company, int action);
    }
}
