using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.IData.SelfService.Absences;
using System;
using isys.Common.Data.DataAttributes;
using isys.Common.Data;

namespace iTimeBusinessLayer.Data.SelfService.Absences
{
    /// <summary>
    /// One dated entry for an employee, identified by clock number and shift date. DateType holds
    /// the kind of date as a string.
    /// </summary>
    [Entity(typeof(EmpNonConDate))]    
    public class EmpNonConDateDTO : isys.Common.Data.BaseObject<EmpNonConDateDTO>, IEmpNonConDateDTO
    {
        [DataMapping("ClockNo", true, false)]
        public int ClockNo { get; set; }

        [DataMapping("ShiftDate", true, false)]
        public DateTime ShiftDate { get; set; }

        [DataMapping("DataType", true, false)]
        public string DateType { get; set; }

    }
}
