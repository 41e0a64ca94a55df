/*
 * Two shift reads by clock number and shift date: one returns a single string, the other a list of
 * rows.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_itime_GetEmployeeShiftRepository
    {
        string GetShift(int clockNo, DateTime shiftDate);

        List<isys_itime_GetEmployeeShift> GetEmployeeShift(int clockNo, DateTime shiftDate);
    }
}
