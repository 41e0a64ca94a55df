/*
 * Maintains Employee_Site_Status links between clock numbers, site codes and status codes: bulk
 * adds, deletes by status, site and employee list or by a list of codes, and a list for one status
 * and site.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEmployee_Site_StatusRepository 
    {
        void AddEmployeeSiteStatus(int clockno, List<string> sites, List<string> status);
        void AddEmployee_Site_StatusListBySiteCode(string status, string siteCode, List<int> employeesUnassigned, List<int> employeesAssigned);
        void DeleteByStatusAndSiteCodeAndEmployees(string status, string siteCode, List<int> employees);
        void DeleteSiteStatusCodeList(List<string> codes);
        List<Employee_Site_Status> GetListAllEmployee_Site_StatusForStatusAndSiteCode(string status, string siteCode);
    }
}
