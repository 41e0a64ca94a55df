/*
 * Contract with one call that takes no arguments and returns the company list across all levels.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface Iit5_CompanyList_AllRepository
    {
        List<it5_CompanyList_All> GetListAllLevels();
    }
}
