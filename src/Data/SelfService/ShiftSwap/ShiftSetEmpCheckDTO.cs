/*
 * Holds one employee's shift on a date: clock number, forename, surname, shift code and name, the
 * date and two email addresses. Each is mapped to a named field, and the type is linked to
 * ShiftSetEmpCheck.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [Entity(typeof(ShiftSetEmpCheck))]
    public class ShiftSetEmpCheckDTO : welrobex.Common.Data.BaseObject<ShiftSetEmpCheckDTO>, IShiftSetEmpCheckDTO
    {
        [DataMapping("EMP_ClockNumber", true, false)]
        public int EMP_ClockNumber { get; set; }
        [DataMapping("EMP_ForeName", true, false)]
        public string EMP_ForeName { get; set; }
        [DataMapping("EMP_SurNane", true, false)]
        public string EMP_SurName { get; set; }
        [DataMapping("Shift_Code", true, false)]
        public string Shift_Code { get; set; }
        [DataMapping("Shift_Name", true, false)]
        public string Shift_Name { get; set; }
        [DataMapping("Date", true, false)]
        public DateTime Date { get; set; }
        /// <summary>
        /// The two email fields are independent strings; nothing here picks one over the other or
        /// checks that either is set.
        /// </summary>
        [DataMapping("EMP_Email", true, false)]
        public string EMP_Email { get; set; }
        [DataMapping("EMP_Email2", true, false)]
        public string EMP_Email2 { get; set; }

    }
}
