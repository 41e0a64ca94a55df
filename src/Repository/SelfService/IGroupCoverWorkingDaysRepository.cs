/*
 * Contract that returns the working day rows for a single cover group id.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService;

namespace iTimeBusinessLayer.Repository.SelfService
{
    public interface IGroupCoverWorkingDaysRepository
    {
        List<GroupCoverWorkingDays> GetForGroup(int groupId);
    }
}
