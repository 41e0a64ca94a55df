/*
 * Settable group record: an Int32 id, a name, and swap and request-email settings held as single
 * chars rather than bools.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
    public interface IShiftSwapCoverGroupCheckDTO
    {
        Int32 GPC_Id { get; set; }
        string GPC_Name { get; set; }
        char GPC_AllowSwap { get; set; }
        char GPC_Send_Swap_Request_Emails { get; set; }
    }
}
