/*
 * Department lookups over the Departments table via the shared data layer: existence by code, name
 * clashes, listing all or by company, and a per-user list. Results are returned as
 * Business.Departments wrappers around the DTOs. The per-user list chooses between a company
 * filter, a stored procedure keyed on the current user name, and the full list. The choice depends
 * on the argument and the user's AllEmployees flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DepartmentsRepository : IDepartmentsRepository
    {

        private DepartmentsRepository() { }

        private static volatile IDepartmentsRepository instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Same lazy, double-checked singleton as the other repositories; the setter replaces the
        /// shared instance, and setting null makes the next get build a new one.
        /// </summary>
        public static IDepartmentsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DepartmentsRepository();
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public Boolean CheckDepartmentsCodeExists(String code)
        {
            Business.Departments departments = new Business.Departments(code);
            return departments.HasData();
        }

        public List<Business.Departments> GetListAllDepartments()
        {
            string orderBy = "ORDER BY DEP_Code";
            // The ORDER BY text goes in the condition slot with no filter, so every department is
            // returned, sorted by code.
            var dtos = GetDataLayer.GetObjectListJoin<DepartmentsDTO>(null, null, orderBy, null, null);
            return dtos.Wrap<Business.Departments>();
        }

        /// <summary>
        /// The row with the given code is excluded, so a department keeping its own name on save is
        /// not a clash; the result is true when any other department already uses the name.
        /// </summary>
        public Boolean CheckDepartmentsNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            string condition = "WHERE DEP_Code <> @code AND DEP_Name = @name";
            int count = GetDataLayer.GetCount<DepartmentsDTO>(null, condition, null, parameters.ToArray());
            if (count != 0) { return true; }
            return false;
        }

        public List<Business.Departments> GetListDepartmentsForCompany(String code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            string condition = "WHERE DEP_CMP_Code = @code ORDER BY DEP_Name";
            var dtos = GetDataLayer.GetObjectListJoin<DepartmentsDTO>(null, null, condition, null, null, parameters.ToArray());
            return dtos.Wrap<Business.Departments>();
        }


        /// <summary>
        /// A non-blank company argument wins. Otherwise, a user with no row or without AllEmployees
        /// gets the departments the stored procedure returns for their user name. Only an
        /// AllEmployees user gets every department, sorted by name.
        /// </summary>
        public List<Business.Departments> GetListDepartmentsForUserCompany(String company)
        {
            if (!string.IsNullOrWhiteSpace(company))
            {
                return GetListDepartmentsForCompany(company);
            }

            Business.Users usr = new Business.Users(iTimeSettingsHelper.GetiTimeUserName());
            if (!usr.HasData() || !usr.AllEmployees)
            {
                var parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName()));
                var dtos = GetDataLayer.GetListUsingStoredProcedure<DepartmentsDTO>(@"welrobex_user_Departments_RS", parameters.ToArray());
                return dtos.Wrap<Business.Departments>();
            }
            else
            {
                List<JoinParameters> joins = new List<JoinParameters>();
                joins.Add(new JoinParameters("Departments", "DEP_CMP_Code", "Companies", "CMP_Code", JoinParameters.JoinType.InnerJoin));
                string orderBy = "ORDER BY DEP_Name ASC";
                var dtos = GetDataLayer.GetObjectListJoin<DepartmentsDTO>(null, null, orderBy, null, null);
                return dtos.Wrap<Business.Departments>();
            }
        }
    }
}
