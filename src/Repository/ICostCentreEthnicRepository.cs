/*
 * Declares add, delete and list operations on CostCentreEthnic; add and delete are keyed by an
 * ethnic id and a cost centre code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICostCentreEthnicRepository
    {
        void Add(int ethnicId, string costCentreCode, string value);
        void DeleteByEthnicIdAndCostCentre(int ethnicId, string costCentreCode);
        List<CostCentreEthnic> GetListAllCostCentreEthnicForCostCentre(string costCentreCode);
    }
}
