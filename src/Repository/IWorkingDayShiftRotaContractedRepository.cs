/*
 * Two reads of contracted working day shift rota rows by rota code, one of them for FLexi.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IWorkingDayShiftRotaContractedRepository
    {
        List<WorkingDayShiftRotaContracted> GetWorkingDayShiftRotaContracted(string RotaCode);
        List<WorkingDayShiftRotaContracted> GetWorkingDayShiftRotaContractedForFLexi(string RotaCode);
    }
}
