/*
 * Education record contract: a type, a detail and a nullable date range for a nullable clock
 * number, keyed by the non-nullable EDU_Id.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Education data transfer object
    /// </summary>
    public interface IEducationDTO
    {
        Nullable<Int32> EDU_Clock_No { get; set; }

        Nullable<DateTime> EDU_DateFrom { get; set; }

        Nullable<DateTime> EDU_DateTo { get; set; }

        String EDU_Detail { get; set; }

        Int32 EDU_Id { get; set; }

        String EDU_Type { get; set; }
    }
}
