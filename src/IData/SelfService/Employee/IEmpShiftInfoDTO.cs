/*
 * Settable per-date record for one clock number: shift date, rota and shift codes, and contracted
 * minutes held as a whole integer.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Employee
{
    public interface IEmpShiftInfoDTO
    {
        int ClockNumber { get; set; }    
        DateTime ShiftDate { get; set; }
        string RotaCode { get; set; }
        string ShiftCode { get; set; }
        int ContractedMinutes { get; set; }
     
    }
}
