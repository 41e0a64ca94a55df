/*
 * Business qualification record contract: a type, a detail and a nullable date range for a
 * nullable clock number, keyed by the non-nullable BUS_Id.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: BusinessQualifications data transfer object
    /// </summary>
    public interface IBusinessQualificationsDTO
    {
        Nullable<Int32> BUS_Clock_No { get; set; }

        Nullable<DateTime> BUS_DateFrom { get; set; }

        Nullable<DateTime> BUS_DateTo { get; set; }

        String BUS_Detail { get; set; }

        Int32 BUS_Id { get; set; }

        String BUS_Type { get; set; }
    }
}
