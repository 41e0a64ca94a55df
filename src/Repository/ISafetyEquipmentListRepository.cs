/*
 * Declares a name check by code and name, plus reads of all SafetyEquipmentList rows or of those
 * for a company code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ISafetyEquipmentListRepository
    {
        bool CheckSafetyEquipmentListNameExists(int code, string name);
        List<SafetyEquipmentList> GetListAllSafetyEquipmentList();
        List<SafetyEquipmentList> GetListSafetyEquipmentListForCompany(string code);
    }
}
