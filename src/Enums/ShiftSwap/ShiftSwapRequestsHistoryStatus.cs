namespace iTimeBusinessLayer.Enums.ShiftSwap
{
    /// <summary>
    /// Values of SWH_Status in Shift_Swap_Requests_History, stored as the member name.
    /// </summary>
    public enum ShiftSwapRequestsHistoryStatus
    {
        Failed
    }
}
