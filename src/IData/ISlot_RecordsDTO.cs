/*
 * Declares read-write slot record properties; every int is non-nullable except SLR_Shift_SeqNo,
 * and SLR_SHR_Shift_Date is a plain DateTime, so only the sequence number can be null among value
 * types.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ISlot_RecordsDTO
    {
        int SLR_CCP_Id { get; set; }

        int SLR_Id { get; set; }

        int SLR_PRA_Id { get; set; }

        int? SLR_Shift_SeqNo { get; set; }

        int SLR_SHR_Clock_No { get; set; }

        DateTime SLR_SHR_Shift_Date { get; set; }

        string SLR_SHR_WKD_Code { get; set; }

        int SLR_SPS_Id { get; set; }

        string SLR_STY_Code { get; set; }
    }
}
