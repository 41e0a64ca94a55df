/*
 * Declares read-write history properties; the three string members can be null, while the three
 * ints and SWH_Timestamp_Date are non-nullable and default to 0 or DateTime.MinValue.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IShift_Swap_Requests_HistoryDTO
    {

        int SWH_ID { get; set; }

        int SWH_SWR_Id { get; set; }

        string SWH_Status { get; set; }

        int SWH_Accepted_By_Clock_No { get; set; }

        string SWH_Approving_User { get; set; }

        string SWH_Notes { get; set; }

        DateTime SWH_Timestamp_Date { get; set; }

    }
}
