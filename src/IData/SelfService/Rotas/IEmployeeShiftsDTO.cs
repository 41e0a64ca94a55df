/*
 * Settable record for one shift of one clock number on one date: a Source string, rota and shift
 * codes and name, contracted and shift minutes, sequence number, start and finish times, tolerance
 * times, Shift_OT_Group_Code and Day_OT_Group_Code, and status values. Shift_WasWorked,
 * Shift_WasRescheduled and Shift_WasClocked are strings, not bools.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Rotas
{
    public interface IEmployeeShiftsDTO
    {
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
        /// Non-nullable here, whereas IShiftSetsDTO declares the same tolerance members as nullable
        /// DateTime.
        /// </summary>
        DateTime Shift_Tolerance_Before { get; set; }
        DateTime Shift_Tolerance_After { get; set; }
        string Shift_OT_Group_Code { get; set; }
        string Day_OT_Group_Code { get; set; }
        char Day_Assignment_Type { get; set; }
        string Shift_WasClocked { get; set; }
    }
}
