/*
 * Declares read-only queries over Link_Site_Structure records: three boolean checks for
 * departments or sub-departments under a company, the last also narrowed by department, plus
 * lookup by site code and a full list.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_Site_StructureRepository
    {
        bool CheckDepartmentsExistsForCompany(string company);
        bool CheckSubDepartmentsExistsForCompany(string company);
        bool CheckSubDepartmentsExistsForCompanyAndDepartment(string company, string department);
        Link_Site_Structure GetLink_Site_StructureForSiteCode(string siteCode);
        List<Link_Site_Structure> GetListAllLink_Site_Structure();
    }
}
