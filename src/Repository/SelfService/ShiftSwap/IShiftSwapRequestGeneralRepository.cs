/*
 * Contract that returns general request rows for a record id as a list, not as a single object.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftSwapRequestGeneralRepository
    {
        List<ShiftSwapRequestGeneral> GetForId(int recordId);
    }


}
