/*
 * Condition record contract. CND_Id is required, while the clock number, the numeric code and the
 * DateFrom/DateTo range are Nullable and may be null.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Conditions data transfer object
    /// </summary>
    public interface IConditionsDTO
    {
        Nullable<Int32> CND_Clock_No { get; set; }

        Nullable<Int32> CND_Code { get; set; }

        Nullable<DateTime> CND_DateFrom { get; set; }

        Nullable<DateTime> CND_DateTo { get; set; }

        String CND_Detail { get; set; }

        Int32 CND_Id { get; set; }

        String CND_Type { get; set; }
    }
}
