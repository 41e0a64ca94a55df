/*
 * Declares a Link_EMP2CC repository: fetch a rate link by clock number and cost centre code, and
 * set or clear a leave date with nullable dates, returning bool.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_EMP2CCRepository
    {
        Link_EMP2CC GetLink_EMP2CCRateForClockCCCode(int ClockNumber, string CC_Code);
        bool UpdateMTL_LeaveDate(int clockno, DateTime? leavedate, DateTime? originaldate);
        bool ClearMTL_LeaveDate(int clockno, DateTime? leavedate, DateTime? originaldate);
    }
}
