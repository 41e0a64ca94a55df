/*
 * Declares EmployeesWands lists, one per organisational level: company, cost centre, department
 * and sub-department, each taking that level's code as a string.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEmployeesWandsRepository
    {
        List<EmployeesWands> GetListAllEmployeesWandsForCompany(string companyCode);
        List<EmployeesWands> GetListAllEmployeesWandsForCostCentre(string costCentreCode);
        List<EmployeesWands> GetListAllEmployeesWandsForDepartment(string departmentCode);
        List<EmployeesWands> GetListAllEmployeesWandsForSubDepartment(string subDepartmentCode);
    }
}
