/*
 * Contract that loads one BasicEmployee for a single clock number.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public interface IBasicEmployeeRepository
    {
        BasicEmployee FromClockNumber(int EMP_Clocknumber);
    }

}
