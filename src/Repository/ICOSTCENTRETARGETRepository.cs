/*
 * Declares one list query of COSTCENTRETARGET entries for a cost centre code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICOSTCENTRETARGETRepository
    {
        List<COSTCENTRETARGET> GetListAllCOSTCENTRETARGETForCostCentre(string costCentreCode);
    }
}
