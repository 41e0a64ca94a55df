/*
 * Declares a lookup of one ScheduledReports by int id, and a read of all rows.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IScheduledReportsRepository
    {
        ScheduledReports FromId(int id);
        List<ScheduledReports> GetListAllScheduledReports();
    }
}
