/*
 * Job history contract: a dated entry with a type, three detail strings and three codes.
 * JBH_JBT_Code is a nullable integer, while the CC and SDP codes are strings.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Job History data transfer object
    /// </summary>
    public interface IJobHistoryDTO
    {
        String JBH_CC_Code { get; set; }

        Nullable<Int32> JBH_Clock_No { get; set; }

        Nullable<DateTime> JBH_DateFrom { get; set; }

        Nullable<DateTime> JBH_DateTo { get; set; }

        String JBH_Detail { get; set; }

        String JBH_Detail2 { get; set; }

        String JBH_Detail3 { get; set; }

        Int32 JBH_Id { get; set; }

        Nullable<Int32> JBH_JBT_Code { get; set; }

        String JBH_SDP_Code { get; set; }

        String JBH_Type { get; set; }
    }
}
