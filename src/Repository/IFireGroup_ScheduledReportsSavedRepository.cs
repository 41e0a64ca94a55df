/*
 * Declares two FireGroup_ScheduledReportsSaved queries with the same int ID signature, one
 * prefixed All; only the name tells them apart.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IFireGroup_ScheduledReportsSavedRepository
    {
        List<FireGroup_ScheduledReportsSaved> GetListFireGroup_ScheduledReportsSaved(int ID);
        List<FireGroup_ScheduledReportsSaved> GetListAllFireGroup_ScheduledReportsSaved(int ID);
    }
}
