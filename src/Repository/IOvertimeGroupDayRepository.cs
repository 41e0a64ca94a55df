/*
 * Declares OvertimeGroupDay queries: code and name existence checks, lists for all or for a list
 * of companies, the group for a clock number on a shift date, and a contracted value string.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IOvertimeGroupDayRepository
    {
        bool CheckOvertimeGroupDayCodeExists(string code);
        bool CheckOvertimeGroupDayNameExists(string code, string name);
        List<OvertimeGroupDay> GetListAllOvertimeGroupDay();
        List<OvertimeGroupDay> GetListAllOvertimeGroupDayForCompaniesList(List<string> companies);
        OvertimeGroupDay GetOvertimeGroupDayForClockNoDate(int ClockNumber, DateTime ShiftDate);

        /// <summary>
        /// Takes a clock number, shift date and code and returns a string rather than a group
        /// record.
        /// </summary>
        string GetOgsContracted(int ClockNumber, DateTime ShiftDate, string code);
    }
}
