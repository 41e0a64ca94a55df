/*
 * Contract that returns the EMP2FUNC rows linked to a single clock number.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Employee;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public interface IEMP2FUNCRepository
    {
        List<EMP2FUNC> FromClockNumber(int clockNo);
    }

}
