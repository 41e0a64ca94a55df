/*
 * Employee match contract combining a badge id, clock number, employee id, company code and name,
 * two forenames, bank account and sort code, MAT_NIN, MAT_WPN and a leaving date. Of the
 * non-string members, only the leaving date may be null.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: EmployeeMatch data transfer object
    /// </summary>
    public interface IEmployeeMatchDTO
    {
        String MAT_BadgeID { get; set; }

        String MAT_BankAccountNo { get; set; }

        String MAT_BankSortCode { get; set; }

        Int32 MAT_ClockNumber { get; set; }

        String MAT_CMP_Code { get; set; }

        String MAT_CMP_Name { get; set; }

        Int32 MAT_EmpID { get; set; }

        String MAT_Forename1 { get; set; }

        String MAT_Forename2 { get; set; }

        Nullable<DateTime> MAT_LeavingDate { get; set; }

        String MAT_NIN { get; set; }

        String MAT_WPN { get; set; }
    }
}
