/*
 * Declares CostCentreGroups checks by code and by code plus name, and a list of all groups.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICostCentreGroupsRepository
    {
        bool CheckCostCentreGroupCodeExists(string code);
        bool CheckCostCentreGroupNameExists(string code, string name);
        List<CostCentreGroups> GetListAllCostCentreGroups();
    }
}
