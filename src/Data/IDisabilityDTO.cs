/*
 * Disability record contract. DIB_Id is required, while the clock number, the numeric code and the
 * DateFrom/DateTo range are Nullable and may be null.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Disability data transfer object
    /// </summary>
    public interface IDisabilityDTO
    {
        Nullable<Int32> DIB_Clock_No { get; set; }

        Nullable<Int32> DIB_Code { get; set; }

        Nullable<DateTime> DIB_DateFrom { get; set; }

        Nullable<DateTime> DIB_DateTo { get; set; }

        String DIB_Detail { get; set; }

        Int32 DIB_Id { get; set; }

        String DIB_Type { get; set; }
    }
}
