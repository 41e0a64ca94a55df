/*
 * Shift-set row offered for swapping: the general fields of IShiftSetsDTO without the worked,
 * rescheduled, clocked, tolerance and Shift_OT_Group_Code members, plus predefined slot and
 * schedule position ids, an optional group cover id and Allow_Swap and Send_Email settings.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Rotas
{
    public interface IShiftSetForSwapDTO
    {
        //general
        string Source { get; set; }
        int ClockNo { get; set; }
        DateTime ShiftDate { get; set; }
        string Rota_Code { get; set; }
        string Shift_Code { get; set; }
        string Shift_Name { get; set; }
        int Contracted_Minutes { get; set; }
        int Shift_SeqNo { get; set; }
        DateTime Shift_StartTime { get; set; }
        DateTime Shift_FinishTime { get; set; }
        int Shift_Minutes { get; set; }
        string Day_OT_Group_Code { get; set; }
        char Day_Assignment_Type { get; set; }
        //unique To Shift set
        int Predefined_Slot_Id { get; set; }
        int Schedule_Position_Id { get; set; }
        /// <summary>
        /// Nullable, so a row need not carry any group cover id.
        /// </summary>
        int? Group_Cover_Id { get; set; }
        /// <summary>
        /// Allow_Swap and Send_Email are bools here, while IShiftSwapCoverGroupCheckDTO holds its
        /// swap and email settings as chars.
        /// </summary>
        bool Allow_Swap { get; set; }
        bool Send_Email { get; set; }

    }
}
