/*
 * Allergy record contract. ALL_Id is the only required number, while the clock number, the code
 * and the DateFrom/DateTo range are Nullable and may be null.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Allergies data transfer object
    /// </summary>
    public interface IAllergiesDTO
    {
        Nullable<Int32> ALL_Clock_No { get; set; }

        Nullable<Int32> ALL_Code { get; set; }

        Nullable<DateTime> ALL_DateFrom { get; set; }

        Nullable<DateTime> ALL_DateTo { get; set; }

        String ALL_Detail { get; set; }

        Int32 ALL_Id { get; set; }

        String ALL_Type { get; set; }
    }
}
