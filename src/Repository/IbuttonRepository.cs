/*
 * A button code check within a cost centre and a read of that cost centre's buttons.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IbuttonRepository
    {
        bool CheckButtonCodeExists(string key, string costCentreCode, string buttonCode);
        List<button> GetListAllButtonForCostCentre(string costCentreCode);
    }
}
