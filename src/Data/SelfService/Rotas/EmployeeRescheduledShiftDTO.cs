/*
 * BaseObject DTO mapping the ClockNo, ShiftDate and Was_Rescheduled columns, tied to
 * EmployeeShiftRescheduled by the Entity attribute; no property is marked TableUniqueKey.
 */
using System;
using iTimeBusinessLayer.IData.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.Rotas;

namespace iTimeBusinessLayer.Data.SelfService.Rotas
{
    [Entity(typeof(EmployeeShiftRescheduled))]
    public class EmployeeRescheduledShiftDTO : welrobex.Common.Data.BaseObject<EmployeeRescheduledShiftDTO>, IEmployeeRescheduledShiftDTO
    {
        #region Class Attributes / Properties

        [welrobex.Common.Data.DataAttributes.DataMapping("ClockNo", true)]
        public Int32 ClockNo { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("ShiftDate", true)]
        public DateTime ShiftDate { get; set; }

        /// <summary>
        /// Was_Rescheduled is held as an Int32 here, whereas EmployeeShiftsDTO holds
        /// Shift_WasRescheduled as a String.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.DataMapping("Was_Rescheduled", true)]
        public Int32 Was_Rescheduled { get; set; }

        #endregion
    }
}
