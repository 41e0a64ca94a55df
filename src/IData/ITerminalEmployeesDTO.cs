/*
 * Declares read-write terminal employee properties; TES_Is_Sup and TES_Is_Disabled are
 * non-nullable char, and both dates are plain DateTime, so an unset leave date reads
 * DateTime.MinValue rather than null.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ITerminalEmployeesDTO
    {
        int TES_ClockNo { get; set; }
        string TES_Badge_Id { get; set; }
        string TES_Badge_Id2 { get; set; }
        char TES_Is_Sup { get; set;}
        char TES_Is_Disabled { get; set; }
        string TES_AccessGroups { get; set;}
        string TES_Schedules { get; set; }
        DateTime TES_JoinDate { get; set; }
        DateTime TES_LeaveDate { get; set; }

    }
}
