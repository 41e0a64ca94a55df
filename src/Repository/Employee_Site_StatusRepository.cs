/*
 * Maintains Employee_Site_Status rows, each tying an employee clock number to a site code and a
 * status code. Reads go through DataLayer with named parameters, while writes mix DataLayer
 * deletes with raw INSERT and DELETE statements whose id lists are joined straight into the SQL
 * text. AddEmployee_Site_StatusListBySiteCode reuses DeleteByStatusAndSiteCodeAndEmployees to
 * clear rows before inserting, so an employee gets no second row for that status and site from
 * this call. One instance is reached through Instance and can be swapped by its setter.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Employee_Site_StatusRepository : IEmployee_Site_StatusRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        private static volatile IEmployee_Site_StatusRepository instance;
        private Employee_Site_StatusRepository() { }

        public static IEmployee_Site_StatusRepository Instance { 
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (instance == null)
                        {
                            // The instance is created only on the first get that finds none, and
                            // only inside the lock.
                            instance = new Employee_Site_StatusRepository();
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
        /// <include file="../Documentation/docRepository.xml" path="doc/GetListAllEmployee_Site_StatusForStatusAndSiteCode/*"/>
        public List<Employee_Site_Status> GetListAllEmployee_Site_StatusForStatusAndSiteCode(string status, string siteCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("status", status, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Input));

            // Results are sorted by ESS_Id, so rows come back in id order rather than grouped by
            // employee.
            string whereSql = "WHERE ESS_SST_Code = @status AND ESS_SIT_Code = @siteCode ORDER BY ESS_Id ASC";
            return DataLayer.GetDataLayer.GetObjectList<Employee_Site_StatusDTO>(null, null, whereSql, null, dataParameters.ToArray()).Wrap();
        }
        
        /// <include file="../Documentation/docRepository.xml" path="doc/AddEmployee_Site_StatusListBySiteCode/*"/>
        public void AddEmployee_Site_StatusListBySiteCode(string status, string siteCode, List<int> employeesUnassigned, List<int> employeesAssigned)
        {
            // delete all in unassigned employee list
            if (employeesUnassigned != null && employeesUnassigned.Count > 0)
            {
                this.DeleteByStatusAndSiteCodeAndEmployees(status, siteCode, employeesUnassigned);
            }
            
            // remove potential duplicates in assigned employee list
            if (employeesAssigned != null && employeesAssigned.Count > 0)
            {
                // Deleting the assigned employees first means the insert below adds exactly one
                // row per matching employee for this status and site, even if some already had
                // one.
                this.DeleteByStatusAndSiteCodeAndEmployees(status, siteCode, employeesAssigned);
            }

            // add all in assigned employee list
            if (employeesAssigned != null && employeesAssigned.Count > 0)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();

                dataParameters.Add(new DataParameter("status", status, DataParameter.ParamDirection.Input));
                dataParameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Input));

                // Rows are built from [Employees], so a clock number in the list with no matching
                // EMP_ClockNumber gets no row. The int list is joined to text such as "12,40,7".
                string sqlInsert = "INSERT INTO Employee_Site_Status (ESS_SST_Code, ESS_SIT_Code, ESS_Clock_No) SELECT @status, @siteCode, EMP_ClockNumber FROM [Employees] WHERE EMP_ClockNumber IN (" + string.Join(",", employeesAssigned) + ")";
                DataLayer.GetDataLayer.ExecuteRawQuery(sqlInsert, dataParameters.ToArray());
            }
        }
        
        /// <include file="../Documentation/docRepository.xml" path="doc/DeleteByStatusAndSiteCodeAndEmployees/*"/>
        public void DeleteByStatusAndSiteCodeAndEmployees(string status, string siteCode, List<int> employees)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("status", status, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Input));

            // The employee ids go into the IN list as joined text. Within this file, the method is
            // only called with a non-empty list, as the guards in
            // AddEmployee_Site_StatusListBySiteCode show.
            string whereSql = "WHERE ESS_SST_Code = @status AND ESS_SIT_Code = @siteCode AND ESS_Clock_No IN (" + string.Join(",", employees) + ")";
            DataLayer.GetDataLayer.DeleteObject<Employee_Site_StatusDTO>(null, null, null, whereSql, null, dataParameters.ToArray());
        }
        
        /// <include file="../Documentation/docRepository.xml" path="doc/DeleteSiteStatusCodeList/*"/>
        public void DeleteSiteStatusCodeList(List<string> codes)
        {
            // A null list does nothing, but an empty list leaves the WHERE empty, so the DELETE
            // removes every row in Employee_Site_Status.
            if (codes != null)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                // The filter is on ESS_Id, with the list text built by GeneralHelper; the
                // parameter array sent is empty.
                string where = codes.Count == 0 ? "" : "WHERE ESS_Id IN (" + GeneralHelper.GetSQLStringInListFromList(codes, true) + ")";

                string sqlDelete = "DELETE FROM Employee_Site_Status " + where;
                DataLayer.GetDataLayer.ExecuteRawQuery(sqlDelete, dataParameters.ToArray());
            }
        }
        
        public void AddEmployeeSiteStatus(int clockno, List<string> sites, List<string> status)
        {
            // Both lists must be non-null; otherwise nothing is inserted for any site.
            if (sites != null && status != null)
            {
                foreach (string site in sites)
                {
                    List<DataParameter> dataParameters = new List<DataParameter>();

                    dataParameters.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));
                    dataParameters.Add(new DataParameter("sitecode", site, DataParameter.ParamDirection.Input));

                    // With a non-empty status list, two sites and three statuses insert up to six
                    // rows; an empty list takes every status type.
                    string where = status.Count == 0 ? "WHERE 1 = 1" : "WHERE SST_Code IN (" + GeneralHelper.GetSQLStringInListFromList(status, true) + ")";

                    // NOT EXISTS skips status types the employee already holds at this site, so
                    // repeating the call adds no duplicate rows.
                    string sqlInsert = "INSERT INTO Employee_Site_Status (ESS_Clock_No, ESS_SIT_Code, ESS_SST_Code) SELECT @clockno, @sitecode, SST_Code FROM [Site_Status_Type] " + where + " AND NOT EXISTS (SELECT 'already there' FROM Employee_Site_Status WHERE SST_Code = ESS_SST_Code AND ESS_SIT_Code = @sitecode AND ESS_Clock_No = @clockno)";
                    DataLayer.GetDataLayer.ExecuteRawQuery(sqlInsert, dataParameters.ToArray());
                }
            }
        }
        #endregion
    }
}
