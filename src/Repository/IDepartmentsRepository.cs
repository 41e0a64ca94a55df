/*
 * Declares Departments checks by code and by code plus name, and list queries for one company, for
 * a user company, and for all departments.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDepartmentsRepository
    {
        bool CheckDepartmentsCodeExists(string code);
        bool CheckDepartmentsNameExists(string code, string name);

        List<Departments> GetListDepartmentsForCompany(string code);
        List<Departments> GetListDepartmentsForUserCompany(string company);

        List<Departments> GetListAllDepartments();
    }
}
