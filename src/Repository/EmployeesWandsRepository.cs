/*
 * Fetches employee rows joined with their DigiTool_Wand records for one company, department,
 * sub-department or cost centre. The four methods share one shape: build the
 * Employees-to-DigiTool_Wand join, load the current Users record, and choose a WHERE clause. Users
 * with AllEmployees get a parameterised filter on the matching EMP column; others get condition
 * text from EmployeesRepository.Instance, spliced into the WHERE instead. Every list is sorted by
 * surname then forename and comes back through Wrap.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class EmployeesWandsRepository : IEmployeesWandsRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        private static volatile IEmployeesWandsRepository instance;
        private EmployeesWandsRepository() { }

        public static IEmployeesWandsRepository Instance { 
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (instance == null)
                        {
                            // The repository is built once, on first use, under _syncRoot; later
                            // gets return the stored reference without locking.
                            instance = new EmployeesWandsRepository();
                        }
                    }
                }

                return instance;
            }
            set 
            {
                instance = value;
            }
        }
        #endregion

        #region Queries
        /// <include file="../Documentation/docRepository.xml" path="doc/DwAdmin/*"/>
        public List<EmployeesWands> GetListAllEmployeesWandsForCompany(string companyCode)
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            // The join is on clock number, matching EMP_ClockNumber in Employees to
            // DIW_EMP_ClockNumber in DigiTool_Wand, using the DataLayer's DEFAULT join type.
            JoinParameters join = new JoinParameters("Employees", "EMP_ClockNumber", "DigiTool_Wand", "DIW_EMP_ClockNumber", JoinParameters.JoinType.DEFAULT);
            joinList.Add(join);

            List<DataParameter> dataParameters = new List<DataParameter>();
            string whereSql;
            var user = new Users(Helper.iTimeSettingsHelper.GetiTimeUserName());
            // The companyCode parameter is added only on this branch. The other branch sends an
            // empty parameter array, so the text from GetCompanyEmployeeListSQL must stand without
            // any parameter from this list.
            if (user.AllEmployees)
            {
                dataParameters.Add(new DataParameter("companyCode", companyCode, DataParameter.ParamDirection.Input));
                whereSql = "WHERE EMP_CMP_Code = @companyCode ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            }
            else
                whereSql = "WHERE " + Repository.EmployeesRepository.Instance.GetCompanyEmployeeListSQL(companyCode) + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            // Both branches end with the same ORDER BY, so restricted and unrestricted users get
            // the same sort order.
            return DataLayer.GetDataLayer.GetObjectListJoin<EmployeesWandsDTO>(null, null, whereSql, joinList, null, dataParameters.ToArray()).Wrap();
        }

        /// <include file="../Documentation/docRepository.xml" path="doc/DwAdmin/*"/>
        public List<EmployeesWands> GetListAllEmployeesWandsForDepartment(string departmentCode)
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            JoinParameters join = new JoinParameters("Employees", "EMP_ClockNumber", "DigiTool_Wand", "DIW_EMP_ClockNumber", JoinParameters.JoinType.DEFAULT);
            joinList.Add(join);

            List<DataParameter> dataParameters = new List<DataParameter>();
            string whereSql;
            var user = new Users(Helper.iTimeSettingsHelper.GetiTimeUserName());
            // This uses the same split as the company query, keyed on EMP_DEP_Code for
            // unrestricted users and on GetDepartmentEmployeeListSQL otherwise.
            if (user.AllEmployees)
            {
                dataParameters.Add(new DataParameter("departmentCode", departmentCode, DataParameter.ParamDirection.Input));
                whereSql = "WHERE EMP_DEP_Code = @departmentCode ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            }
            else
                whereSql = "WHERE " + Repository.EmployeesRepository.Instance.GetDepartmentEmployeeListSQL(departmentCode) + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            return DataLayer.GetDataLayer.GetObjectListJoin<EmployeesWandsDTO>(null, null, whereSql, joinList, null, dataParameters.ToArray()).Wrap();
        }

        /// <include file="../Documentation/docRepository.xml" path="doc/DwAdmin/*"/>
        public List<EmployeesWands> GetListAllEmployeesWandsForSubDepartment(string subDepartmentCode)
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            JoinParameters join = new JoinParameters("Employees", "EMP_ClockNumber", "DigiTool_Wand", "DIW_EMP_ClockNumber", JoinParameters.JoinType.DEFAULT);
            joinList.Add(join);

            List<DataParameter> dataParameters = new List<DataParameter>();
            string whereSql;
            var user = new Users(Helper.iTimeSettingsHelper.GetiTimeUserName());
            // Unrestricted users are filtered on EMP_SUB_DEP_Code; others rely on the condition
            // from GetSubDepartmentEmployeeListSQL, again with no parameters sent.
            if (user.AllEmployees)
            {
                dataParameters.Add(new DataParameter("subDepartmentCode", subDepartmentCode, DataParameter.ParamDirection.Input));
                whereSql = "WHERE EMP_SUB_DEP_Code = @subDepartmentCode ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            }
            else
                whereSql = "WHERE " + Repository.EmployeesRepository.Instance.GetSubDepartmentEmployeeListSQL(subDepartmentCode) + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            return DataLayer.GetDataLayer.GetObjectListJoin<EmployeesWandsDTO>(null, null, whereSql, joinList, null, dataParameters.ToArray()).Wrap();
        }

        /// <include file="../Documentation/docRepository.xml" path="doc/DwAdmin/*"/>
        public List<EmployeesWands> GetListAllEmployeesWandsForCostCentre(string costCentreCode)
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            JoinParameters join = new JoinParameters("Employees", "EMP_ClockNumber", "DigiTool_Wand", "DIW_EMP_ClockNumber", JoinParameters.JoinType.DEFAULT);
            joinList.Add(join);

            List<DataParameter> dataParameters = new List<DataParameter>();
            string whereSql;
            var user = new Users(Helper.iTimeSettingsHelper.GetiTimeUserName());
            // This is the cost centre variant: EMP_CC_Code for unrestricted users, and
            // GetCostCentreEmployeeListSQL's condition otherwise.
            if (user.AllEmployees)
            {
                dataParameters.Add(new DataParameter("costCentreCode", costCentreCode, DataParameter.ParamDirection.Input));
                whereSql = "WHERE EMP_CC_Code = @costCentreCode ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            }
            else
                whereSql = "WHERE " + Repository.EmployeesRepository.Instance.GetCostCentreEmployeeListSQL(costCentreCode) + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            // An employee appears once per row the join produces, so the result's length depends
            // on how the DEFAULT join pairs employees with wand records.
            return DataLayer.GetDataLayer.GetObjectListJoin<EmployeesWandsDTO>(null, null, whereSql, joinList, null, dataParameters.ToArray()).Wrap();
        }
        #endregion
    }
}
