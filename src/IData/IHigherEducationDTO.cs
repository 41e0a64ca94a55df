/*
 * Describes one employee's higher education entry as settable properties. The clock number and
 * both dates are nullable, so an entry may lack them.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IHigherEducationDTO
    {
        /// <summary>
        /// An employee's higher education entry.
        /// </summary>
        int HIG_Id { get; set; }
        int? HIG_Clock_no { get; set; }
        DateTime? HIG_DateFrom { get; set; }
        DateTime? HIG_DateTo { get; set; }
        string HIG_Type { get; set; }
        string HIG_Detail { get; set; }
    }
}
