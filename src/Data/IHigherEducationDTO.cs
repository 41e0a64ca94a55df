/*
 * Higher-education record contract: a type, a detail and a nullable date range, keyed by HIG_Id.
 * The clock-number member is spelled HIG_Clock_no, and implementers must match that spelling
 * exactly.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: HigherEducation data transfer object
    /// </summary>
    public interface IHigherEducationDTO
    {
        Nullable<Int32> HIG_Clock_no { get; set; }

        Nullable<DateTime> HIG_DateFrom { get; set; }

        Nullable<DateTime> HIG_DateTo { get; set; }

        String HIG_Detail { get; set; }

        Int32 HIG_Id { get; set; }

        String HIG_Type { get; set; }
    }
}
