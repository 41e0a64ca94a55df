using System;

namespace iTimeBusinessLayer.IData
{
    public interface IEmployeeMatchDTO
    {
        /// <summary>
        /// An employee found as a possible match of another; the leaving date is null for a current employee.
        /// </summary>
        int MAT_EmpID { get; set; }
        int MAT_ClockNumber { get; set; }
        string MAT_BadgeID { get; set; }
        string MAT_Forename1 { get; set; }
        string MAT_Forename2 { get; set; }
        string MAT_CMP_Code { get; set; }
        string MAT_CMP_Name { get; set; }
        string MAT_NIN { get; set; }
        string MAT_WPN { get; set; }
        string MAT_BankSortCode { get; set; }
        string MAT_BankAccountNo { get; set; }
        DateTime? MAT_LeavingDate { get; set; }
    }
}
