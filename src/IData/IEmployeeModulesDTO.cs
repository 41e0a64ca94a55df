/*
 * Declares a row ID, a clock number, five per-module flags, and a nullable last-updated time with
 * the updating user.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IEmployeeModulesDTO
    {
        int ID_Employee_Modules { get; set; }
        int EMM_ClockNumber { get; set; }
        /// <summary>
        /// Each module flag is a nullable char, so null stays distinct from any set character.
        /// </summary>
        char? EMM_TimeAttendance { get; set; }
        char? EMM_HumanResources { get; set; }
        char? EMM_AccessControl { get; set; }
        char? EMM_JobCosting { get; set; }
        char? EMM_Scheduling { get; set; }
        DateTime? EMM_LastUpdated { get; set; }
        string EMM_UpdatedUser { get; set; }
    }
}
