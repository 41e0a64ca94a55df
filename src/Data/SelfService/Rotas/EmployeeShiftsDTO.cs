/*
 * Maps one shift row onto a BaseObject DTO that TableMapping names EmployeeShifts and the Entity
 * attribute ties to EmployeeShifts. Each property carries a DataMapping whose string matches the
 * property name. Start, finish and both tolerance bounds are DateTime values, the fields named in
 * minutes are Int32, and the worked, rescheduled and clocked flags are strings. No property is
 * marked TableUniqueKey.
 */
using System;
using iTimeBusinessLayer.IData.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data.SelfService.Rotas
{
    [TableMapping("EmployeeShifts")]
    [Entity(typeof(EmployeeShifts))]
    public class EmployeeShiftsDTO : welrobex.Common.Data.BaseObject<EmployeeShiftsDTO>, IEmployeeShiftsDTO
    {
        #region Class Attributes / Properties

        /// <summary>
        /// Source opens the same leading sequence (Source, ClockNo, ShiftDate, Rota_Code,
        /// Shift_Code) used by ShiftSetsDTO and ShiftSetForSwapDTO, so the three types line up on
        /// these columns.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Source", true)]
        public String Source { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("ClockNo", true)]
        public Int32 ClockNo { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("ShiftDate", true)]
        public DateTime ShiftDate { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Rota_Code", true)]
        public String Rota_Code { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Code", true)]
        public String Shift_Code { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Name", true)]
        public String Shift_Name { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Contracted_Minutes", true)]
        public Int32 Contracted_Minutes { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_SeqNo", true)]
        public Int32 Shift_SeqNo { get; set; }
    
        /// <summary>
        /// Start and finish are full DateTime values, so a shift running past midnight can carry a
        /// later date in its finish than in its start.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_StartTime", true)]
        public DateTime Shift_StartTime { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_FinishTime", true)]
        public DateTime Shift_FinishTime { get; set; }
    
        /// <summary>
        /// Extended_StartMins and Extended_FinishMins exist only in this type; ShiftSetsDTO has the
        /// other shift columns but not these two.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Extended_StartMins", true)]
        public Int32 Extended_StartMins { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Extended_FinishMins", true)]
        public Int32 Extended_FinishMins { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_WasWorked", true)]
        public String Shift_WasWorked { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Minutes", true)]
        public Int32 Shift_Minutes { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_WasRescheduled", true)]
        public String Shift_WasRescheduled { get; set; }
    
        /// <summary>
        /// Unlike ShiftSetsDTO, both tolerance bounds are non-nullable DateTime here, so this type
        /// cannot hold null for them and copying from ShiftSetsDTO needs an explicit conversion.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Tolerance_Before", true)]
        public DateTime Shift_Tolerance_Before { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Tolerance_After", true)]
        public DateTime Shift_Tolerance_After { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_OT_Group_Code", true)]
        public String Shift_OT_Group_Code { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Day_OT_Group_Code", true)]
        public String Day_OT_Group_Code { get; set; }
    
        /// <summary>
        /// Held as a single char rather than a string, as in ShiftSetsDTO and ShiftSetForSwapDTO.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Day_Assignment_Type", true)]
        public char Day_Assignment_Type { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_WasClocked", true)]
        public String Shift_WasClocked { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Predefined_Slot_Id", true)]
        public Int32 Predefined_Slot_Id { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Schedule_Position_Id", true)]
        public Int32 Schedule_Position_Id { get; set; }
    
        /// <summary>
        /// Int64 here but Double in ShiftSetsDTO, so the same column name is read into different
        /// numeric types by the two DTOs and assignments between them need a cast.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Date_Rota_Count", true)]
        public Int64 Shift_Date_Rota_Count { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Site_Code", true)]
        public String Site_Code { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Site_Name", true)]
        public String Site_Name { get; set; }
        #endregion
    }   
}
