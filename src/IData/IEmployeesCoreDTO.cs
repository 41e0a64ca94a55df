/*
 * Declares an employee's integer clock number, name and title strings, payroll number, EMP_Number,
 * two badge ID strings and EMP_ROT_Code.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IEmployeesCoreDTO
    {
        int EMP_ClockNumber { get; set; }
        string EMP_Forename { get; set; }
        string EMP_Surname { get; set; }
        string EMP_Title { get; set; }
        string EMP_Payroll_No { get; set; }
        string EMP_Number { get; set; }
        string EMP_Badge_Id { get; set; }
        string EMP_Badge_Id2 { get; set; }
        string EMP_ROT_Code { get; set; }
        /// <summary>
        /// Nullable, so an employee without a left date holds null here rather than a placeholder
        /// date.
        /// </summary>
        DateTime? EMP_Left_Date { get; set; }
    }
}
