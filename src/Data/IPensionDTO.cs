/*
 * Pension record contract. Employee and employer amounts and percentages are separate nullable
 * decimals, so each can be null independently, and decimal keeps the values exact in base ten.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Pension data transfer object
    /// </summary>
    public interface IPensionDTO
    {
        Nullable<Int32> PEN_Clock_No { get; set; }

        Nullable<DateTime> PEN_DateFrom { get; set; }

        Nullable<DateTime> PEN_DateTo { get; set; }

        Nullable<decimal> PEN_Employee { get; set; }

        Nullable<decimal> PEN_EmployeePercent { get; set; }

        Nullable<decimal> PEN_Employer { get; set; }

        Nullable<decimal> PEN_EmployerPercent { get; set; }

        Int32 PEN_Id { get; set; }

        String PEN_Type { get; set; }
    }
}
