/*
 * Shift-set row: every general shift field of IEmployeeShiftsDTO, in the same order, plus a
 * predefined slot id, a schedule position id, a per-date rota count, and site code and name.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Rotas
{
    public interface IShiftSetsDTO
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
        string Shift_WasWorked { get; set; }
        int Shift_Minutes { get; set; }
        string Shift_WasRescheduled { get; set; }
        /// <summary>
        /// Nullable here, unlike IEmployeeShiftsDTO, so copying into that type requires choosing a
        /// value for null.
        /// </summary>
        DateTime? Shift_Tolerance_Before { get; set; }
        DateTime? Shift_Tolerance_After { get; set; }
        string Shift_OT_Group_Code { get; set; }
        string Day_OT_Group_Code { get; set; }
        char Day_Assignment_Type { get; set; }
        string Shift_WasClocked { get; set; }
        //unique To Shift set
        int Predefined_Slot_Id { get; set; }
        int Schedule_Position_Id { get; set; }
        /// <summary>
        /// Shift_Date_Rota_Count is a double, not an int, so it can hold fractional values.
        /// </summary>
        double Shift_Date_Rota_Count { get; set; }
        string Site_Code { get; set; }
        string Site_Name { get; set; }
    }
}
