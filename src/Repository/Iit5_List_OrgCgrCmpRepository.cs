/*
 * Contract with one call that takes no arguments and returns a single combined list of
 * organisations, company groups and companies.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface Iit5_List_OrgCgrCmpRepository
    {
        List<it5_List_OrgCgrCmp> GetListOrganisationsCompanyGroupsCompanies();
    }
}
