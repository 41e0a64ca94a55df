/*
 * Holds one row of date data for an employee: a clock number, a shift date and a type string, each
 * tied by DataMapping to a named field.
 */
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.IData.SelfService.Absences;
using System;
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Data.SelfService.Absences
{
    [Entity(typeof(EmpNonConDate))]    
    public class EmpNonConDateDTO : welrobex.Common.Data.BaseObject<EmpNonConDateDTO>, IEmpNonConDateDTO
    {
        [DataMapping("ClockNo", true, false)]
        public int ClockNo { get; set; }

        [DataMapping("ShiftDate", true, false)]
        public DateTime ShiftDate { get; set; }

        /// <summary>
        /// The mapping name is DataType, while the property reads DateType.
        /// </summary>
        [DataMapping("DataType", true, false)]
        public string DateType { get; set; }

    }
}
