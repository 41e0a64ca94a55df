/*
 * BaseObject DTO tied to ShiftSets by the Entity attribute, with each DataMapping string equal to
 * its property name. It carries the same columns as EmployeeShiftsDTO except Extended_StartMins
 * and Extended_FinishMins, and has no TableMapping attribute. Two types differ from
 * EmployeeShiftsDTO: the tolerance bounds are nullable and Shift_Date_Rota_Count is a Double
 * rather than an Int64, so code copying values between the two types must convert them.
 */
using System;
using iTimeBusinessLayer.IData.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.Rotas;

namespace iTimeBusinessLayer.Data.SelfService.Rotas
{
    [Entity(typeof(ShiftSets))]
    public class ShiftSetsDTO : welrobex.Common.Data.BaseObject<ShiftSetsDTO>, IShiftSetsDTO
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

        /// <summary>
        /// Start and finish are full DateTime values, so a shift running past midnight can carry a
        /// later date in its finish than in its start.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_StartTime", true)]
        public DateTime Shift_StartTime { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_FinishTime", true)]
        public DateTime Shift_FinishTime { get; set; }

        /// <summary>
        /// Shift_WasWorked, Shift_WasRescheduled and Shift_WasClocked are strings, not booleans, so
        /// callers compare their text rather than test true or false.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_WasWorked", true)]
        public String Shift_WasWorked { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Minutes", true)]
        public Int32 Shift_Minutes { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_WasRescheduled", true)]
        public String Shift_WasRescheduled { get; set; }

        /// <summary>
        /// Nullable, so a missing tolerance bound can be held as null; copying into
        /// EmployeeShiftsDTO's non-nullable DateTime needs .Value or a fallback, and .Value on a
        /// null bound throws InvalidOperationException.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Tolerance_Before", true)]
        public Nullable<DateTime> Shift_Tolerance_Before { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Tolerance_After", true)]
        public Nullable<DateTime> Shift_Tolerance_After { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_OT_Group_Code", true)]
        public String Shift_OT_Group_Code { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Day_OT_Group_Code", true)]
        public String Day_OT_Group_Code { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Day_Assignment_Type", true)]
        public char Day_Assignment_Type { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_WasClocked", true)]
        public String Shift_WasClocked { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Predefined_Slot_Id", true)]
        public Int32 Predefined_Slot_Id { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Schedule_Position_Id", true)]
        public Int32 Schedule_Position_Id { get; set; }

        /// <summary>
        /// Double here versus Int64 in EmployeeShiftsDTO; assigning this to that needs an explicit
        /// cast, which drops any fractional part, so 2.0 becomes 2 and 2.7 also becomes 2.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Date_Rota_Count", true)]
        public Double Shift_Date_Rota_Count { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Site_Code", true)]
        public String Site_Code { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Site_Name", true)]
        public String Site_Name { get; set; }
        #endregion
    }
}
