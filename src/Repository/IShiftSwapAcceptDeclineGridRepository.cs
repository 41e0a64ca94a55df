/*
 * Declares one read of ShiftSwapAcceptDeclineGrid rows for ids passed together as a single string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IShiftSwapAcceptDeclineGridRepository
    {
        List<ShiftSwapAcceptDeclineGrid> GetListForIds(string idList);
    }
}
