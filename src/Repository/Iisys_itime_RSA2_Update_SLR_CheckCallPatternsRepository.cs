/*
 * Contract for a single void call that takes the current and new check-call pattern ids, along
 * with the site, position and slot, and a start-to-finish date window.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_RSA2_Update_SLR_CheckCallPatternsRepository
    {
        void UpdateSlotRecordsCheckCallPatterns(string siteCode, int positionId, int slotId, DateTime startDate, DateTime finishDate, int checkCallPatternId, int newCheckCallPatternId);
    }
}
