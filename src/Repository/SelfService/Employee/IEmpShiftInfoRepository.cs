/*
 * Contract that returns shift info rows for employees on one shift date and shift code; it is
 * looked up by shift, not by employee.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public interface IEmpShiftInfoRepository
    {
        List<EmpShiftInfo> GetEmployeeForShiftDate(DateTime shiftDate, string shiftCode);
    }
}
