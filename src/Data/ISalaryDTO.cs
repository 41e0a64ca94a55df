/*
 * Read-write contract for one salary element, with a date range, a review date and an optional
 * one-character pensionable flag.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    public interface ISalaryDTO
    {
        Nullable<int> SLY_Clock_No { get; set; }
        Nullable<System.DateTime> SLY_DateFrom { get; set; }
        Nullable<System.DateTime> SLY_DateTo { get; set; }
        string SLY_Detail { get; set; }
        string SLY_Element { get; set; }
        /// <summary>
        /// Employee and employer amounts are nullable floats, so binary rounding applies to them.
        /// </summary>
        Nullable<float> SLY_Employee { get; set; }
        Nullable<float> SLY_Employer { get; set; }
        int SLY_Id { get; set; }
        Nullable<char> SLY_Pensionable { get; set; }
        Nullable<System.DateTime> SLY_Review { get; set; }
    }
}
