/*
 * Contract that returns check rows for a clock number, a gpcType char, a shift date and start and
 * finish times; nonContractedDatesOnly is an int.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public interface IShiftSetEmpCheckRepository
    {
        List<ShiftSetEmpCheck> GetEmpCheck(int clockNo, char gpcType, DateTime shiftDate, DateTime startTime, DateTime finishTime, int nonContractedDatesOnly);
    }
}
