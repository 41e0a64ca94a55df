/*
 * Declares an id lookup and a full list read of SchedulesQueued rows.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ISchedulesQueuedRepository
    {
        SchedulesQueued FromId(int id);
        List<SchedulesQueued> GetListAllSchedulesQueued();

        /// <summary>
        /// Takes a ScheduledReports object and returns a SchedulesQueued.
        /// </summary>
        SchedulesQueued ScheduleReportNow(ScheduledReports report);
    }
}
