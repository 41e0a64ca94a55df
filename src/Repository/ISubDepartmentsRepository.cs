/*
 * Declares code and name checks and reads of SubDepartments, either all or for a department
 * string. The name check also takes the code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISubDepartmentsRepository
    {
        bool CheckSubDepartmentsCodeExists(string code);
        bool CheckSubDepartmentsNameExists(string code, string name);
        List<SubDepartments> GetListSubDepartmentsByDepartment(string department);
        List<SubDepartments> GetListAllSubDepartments();
    }
}
