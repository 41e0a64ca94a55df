/*
 * Declares a row keyed by EPO_Id linking a clock number and slot sequence number; EPO_SLO_Id,
 * start and left dates are nullable.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IEmployee_PositionsDTO
    {
        int EPO_EMP_ClockNumber { get; set; }
        int EPO_Id { get; set; }
        DateTime? EPO_Left_Date { get; set; }
        int EPO_Slot_SeqNo { get; set; }
        int? EPO_SLO_Id { get; set; }
        DateTime? EPO_Start_Date { get; set; }
    }
}
