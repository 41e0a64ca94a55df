/*
 * Declares read-write schedule properties; DLS_LastRan is the only nullable date, while DLS_Time
 * and DLS_Updated are plain DateTime values.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDigiTool_DLScheduleDTO
    {
        /// <summary>
        /// DLS_Active is typed as a single char, not a bool.
        /// </summary>
        char DLS_Active { get; set; }
        int DLS_Day { get; set; }
        string DLS_Desc { get; set; }
        int DLS_ID { get; set; }
        DateTime? DLS_LastRan { get; set; }
        DateTime DLS_Time { get; set; }
        DateTime DLS_Updated { get; set; }
    }
}
