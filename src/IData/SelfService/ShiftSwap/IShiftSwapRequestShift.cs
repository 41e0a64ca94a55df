/*
 * Settable record tying an SWS_ID to an Int32 SWS_SWR_Id, a SWS_Key_WKD_Code and a timestamp date.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
    public interface IShiftSwapRequestShift
    {
        int SWS_ID { get; set; }
        Int32 SWS_SWR_Id { get; set; }
        string SWS_Key_WKD_Code { get; set; }
        DateTime SWS_Timestamp_Date { get; set; }
    }
}
