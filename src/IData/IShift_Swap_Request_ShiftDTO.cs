/*
 * Declares four read-write properties; only the string SWS_Key_WKD_Code can be null, so the ids
 * and timestamp always hold a value.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IShift_Swap_Request_ShiftDTO
    {

        int SWS_ID { get; set; }

        int SWS_SWR_Id { get; set; }

        string SWS_Key_WKD_Code { get; set; }

        DateTime SWS_Timestamp_Date { get; set; }
    }
}
