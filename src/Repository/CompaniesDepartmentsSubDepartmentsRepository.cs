/*
 * Fetches company, department and sub-department rows through two stored procedures and wraps them
 * as business objects. The permission list first loads the current user, then decides whether to
 * send that user's name or an empty string, so the procedure's input depends on the user's flags.
 * Instance is created lazily under a lock and can be replaced by assignment.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;


namespace iTimeBusinessLayer.Repository
{
    public sealed class CompaniesDepartmentsSubDepartmentsRepository : ICompaniesDepartmentsSubDepartmentsRepository
    {
        #region Singleton Implementation
        private static volatile ICompaniesDepartmentsSubDepartmentsRepository instance;
        private static object syncRoot = new Object();
        public static ICompaniesDepartmentsSubDepartmentsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new CompaniesDepartmentsSubDepartmentsRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }
        #endregion

        private CompaniesDepartmentsSubDepartmentsRepository()
        {
        }

        public List<CompaniesDepartmentsSubDepartments> GetListPermissionCompaniesDepartmentsSubDepartments()
        {
            //if the current user is admin or has all employees selected then
            //we need to get all unlocked stuff regardless of permissions
            bool IgnorePermissions = false;
            // If no Users record exists for the settings user name, IgnorePermissions stays false
            // and the name is still sent below.
            var usr = new Users(iTimeSettingsHelper.GetiTimeUserName());
            if (usr.HasData())
            {
                if (usr.Administrator || usr.AllEmployees) IgnorePermissions = true;
            }

            List<DataParameter> objParameterList = new List<DataParameter>();
            // Administrators and all-employees users send an empty Username; everyone else sends
            // their own name. What each value returns is decided inside the stored procedure.
            objParameterList.Add(new DataParameter("Username", IgnorePermissions ? "" : iTimeSettingsHelper.GetiTimeUserName()));
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<CompaniesDepartmentsSubDepartmentsDTO>("welrobex_user_Permissions_rs", objParameterList.ToArray()).Wrap();
        }

        public List<CompaniesDepartmentsSubDepartments> GetCompanieDepartmentSubDepartment(string Dep, string Sub_Dep = "")
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("Department", Dep));
            // Sub_Dep defaults to an empty string, so a caller giving only a department still
            // sends an empty SubDepartment parameter.
            objParameterList.Add(new DataParameter("SubDepartment", Sub_Dep));
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<CompaniesDepartmentsSubDepartmentsDTO>("welrobex_GetCompanieDepartmentSubDepartment", objParameterList.ToArray()).Wrap();
        }
    }
}
