/*
 * Declares OvertimeGroupWeek queries: code and name existence checks, lists for all or the user,
 * the group for a clock number, and the group for a weekly overtime code string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IOvertimeGroupWeekRepository
    {
        bool CheckOvertimeGroupWeekCodeExists(string code);
        bool CheckOvertimeGroupWeekNameExists(string code, string name);
        List<OvertimeGroupWeek> GetListAllOvertimeGroupWeek();
        List<OvertimeGroupWeek> GetListAllOvertimeGroupWeekForUser();
        OvertimeGroupWeek GetOvertimeGroupWeekForClockNo(int ClockNumber);
        OvertimeGroupWeek GetOvertimeGroupWeekForWeeklyOT(string OgwCode);
    }
}
