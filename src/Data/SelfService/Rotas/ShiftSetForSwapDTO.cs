/*
 * BaseObject DTO tied to ShiftSetForSwap by the Entity attribute, mapping one shift row by column
 * name. It shares its leading columns with ShiftSetsDTO but leaves out the worked, rescheduled and
 * clocked flags, both tolerance bounds, Shift_OT_Group_Code, Shift_Date_Rota_Count and the site
 * columns, and adds Group_Cover_Id, Allow_Swap and Send_Email.
 */
using System;
using iTimeBusinessLayer.IData.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.Rotas;

namespace iTimeBusinessLayer.Data.SelfService.Rotas
{
    [Entity(typeof(ShiftSetForSwap))]
    public class ShiftSetForSwapDTO : welrobex.Common.Data.BaseObject<ShiftSetForSwapDTO>, IShiftSetForSwapDTO
    {       
        #region Class Attributes / Properties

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

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_StartTime", true)]
        public DateTime Shift_StartTime { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_FinishTime", true)]
        public DateTime Shift_FinishTime { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Minutes", true)]
        public Int32 Shift_Minutes { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Day_OT_Group_Code", true)]
        public String Day_OT_Group_Code { get; set; }

        /// <summary>
        /// Held as a single char, matching EmployeeShiftsDTO and ShiftSetsDTO.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Day_Assignment_Type", true)]
        public char Day_Assignment_Type { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Predefined_Slot_Id", true)]
        public Int32 Predefined_Slot_Id { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Schedule_Position_Id", true)]
        public Int32 Schedule_Position_Id { get; set; }

        /// <summary>
        /// The only nullable property here, so it can hold null, unlike the Int32 slot and position
        /// ids, which hold 0 when unset.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Group_Cover_Id", true)]
        public Nullable<Int32> Group_Cover_Id { get; set; }

        /// <summary>
        /// Allow_Swap and Send_Email are the only Boolean columns; as non-nullable bools they hold
        /// false when not set.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Allow_Swap", true)]
        public Boolean Allow_Swap { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Send_Email", true)]
        public Boolean Send_Email { get; set; }

        #endregion
    }
}
