/*
 * Declares Overtime_Group_Shift queries: code and name existence checks, lists for all or the
 * user, and the group matching clock number, shift date and shift code.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IOvertime_Group_ShiftRepository
    {
        bool CheckOvertimeGroupDayNameExists(string code, string name);
        bool CheckOvertimeGroupShiftCodeExists(string code);
        List<Overtime_Group_Shift> GetListAllOvertime_Group_Shift();
        List<Overtime_Group_Shift> GetListAllOvertime_Group_ShiftForUser();
        Overtime_Group_Shift GetOvertime_Group_Shift_For_ClockNo_Date_Shift(int ClockNumber, DateTime ShiftDate, string ShiftCode);
    }
}
