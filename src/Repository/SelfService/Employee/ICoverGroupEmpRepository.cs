/*
 * Contract that returns the cover group rows for one clock number on a given shift date.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public interface ICoverGroupEmpRepository
    {
        List<CoverGroupEmp> ForClockNumberOnShiftDate(int clockNo, DateTime shiftdate);
    }
}
