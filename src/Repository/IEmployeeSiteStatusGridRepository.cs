/*
 * Declares one grid query of EmployeeSiteStatusGrid rows filtered by clock number, site code and
 * status code.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IEmployeeSiteStatusGridRepository 
    {
        List<EmployeeSiteStatusGrid> GetListForEmployeeSiteStatus(int clockno, string sitecode, string statuscode);
    }
}
