/*
 * Declares two list queries that return CompaniesDepartmentsSubDepartments: one with no
 * parameters, and one filtered by department.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICompaniesDepartmentsSubDepartmentsRepository
    {
        List<CompaniesDepartmentsSubDepartments> GetListPermissionCompaniesDepartmentsSubDepartments();
        /// <summary>
        /// Sub_Dep is optional and defaults to an empty string, so a department can be passed on
        /// its own.
        /// </summary>
        List<CompaniesDepartmentsSubDepartments> GetCompanieDepartmentSubDepartment(string Dep, string Sub_Dep = "");
    }
}
