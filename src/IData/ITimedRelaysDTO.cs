/*
 * Declares a timed relay entry. REL_Time, REL_Length and REL_Relay can be null, while REL_Code
 * always holds an int.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ITimedRelaysDTO
    {
        int REL_Code { get; set; }
        string REL_Day { get; set; }
        int? REL_Length { get; set; }
        string REL_OpenClose { get; set; }
        int? REL_Relay { get; set; }
        string REL_TER_Code { get; set; }
        DateTime? REL_Time { get; set; }
    }
}
