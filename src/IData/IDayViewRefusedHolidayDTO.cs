/*
 * Declares five read-write properties for a refused-holiday row; RFH_RefusalDate and
 * RFH_SetBySystem are nullable, so either may be absent.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDayViewRefusedHolidayDTO
    {
        string HLT_Name { get; set; }
        string HLT_Colour { get; set; }
        string RFH_RefusedBy { get; set; }
        DateTime? RFH_RefusalDate { get; set; }
        int? RFH_SetBySystem { get; set; }
    }
}
