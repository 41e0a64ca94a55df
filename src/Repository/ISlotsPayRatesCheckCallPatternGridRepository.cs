/*
 * Declares one read of SlotsPayRatesCheckCallPatternGrid rows for an int position id.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISlotsPayRatesCheckCallPatternGridRepository
    {
        List<SlotsPayRatesCheckCallPatternGrid> GetListForSlotPosition(int positionId);
    }
}
