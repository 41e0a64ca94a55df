/*
 * Contract that returns the cover group check rows for one clock number.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftSwapCoverGroupCheckRepository
    {
        System.Collections.Generic.List<ShiftSwapCoverGroupCheck> GetCoverGroupsForEmployee(int clockNo);
    }
}
