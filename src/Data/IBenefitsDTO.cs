/*
 * Benefit record contract: a type, a free-text detail and a nullable date range for a nullable
 * clock number, keyed by the non-nullable BEN_Id.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Benefits data transfer object
    /// </summary>
    public interface IBenefitsDTO
    {
        Nullable<Int32> BEN_Clock_No { get; set; }

        Nullable<DateTime> BEN_DateFrom { get; set; }

        Nullable<DateTime> BEN_DateTo { get; set; }

        String BEN_Detail { get; set; }

        Int32 BEN_Id { get; set; }

        String BEN_Type { get; set; }
    }
}
