using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Linked Timesheets data transfer object
    /// </summary>
    public interface ILinkedTimesheetsGridDTO
    {
        String CC_Code { get; set; }

        String CC_Name { get; set; }

        /// <summary>
        /// Nullable rate; null is different from zero.
        /// </summary>
        Nullable<decimal> ELC_Hourly_Rate { get; set; }

        Nullable<DateTime> ELC_Leave_Date { get; set; }
    }
}
