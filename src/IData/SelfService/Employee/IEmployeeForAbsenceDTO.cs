/*
 * Settable employee record used for absence handling: clock number, two email fields,
 * organisational and rota codes, forename and surname, holiday-hour values, hourly rate and dates.
 * Most date and numeric members are nullable, so implementers and callers must handle missing
 * values; EMP_ClockNumber and LockDate are the only value-typed members that can never be null.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Employee
{
    public interface IEmployeeForAbsenceDTO
    {
        int EMP_ClockNumber { get; set; }
        string EMP_Email { get; set; }
        string EMP_Email2 { get; set; }
        string EMP_CC_Code { get; set; }
        string EMP_CMP_Code { get; set; }
        string EMP_DEP_Code { get; set; }
        string EMP_SUB_DEP_Code { get; set; }
        string EMP_Forename { get; set; }
        /// <summary>
        /// The holiday-hours members are nullable DateTime values, not numeric amounts.
        /// </summary>
        DateTime? EMP_HolidayHours_AM { get; set; }
        DateTime? EMP_HolidayHours_PM { get; set; }
        DateTime? EMP_HolidayHours_Total { get; set; }
        decimal? EMP_Hourly_Rate { get; set; }
        DateTime? EMP_Join_Date { get; set; }
        string EMP_ROT_Code { get; set; }
        DateTime? EMP_Shift_Date { get; set; }
        string EMP_Surname { get; set; }
        int? EMP_SS_RuleSet { get; set; }
        DateTime LockDate { get; set; }

    }
}
