/*
 * Gives the same four lookups as the main session contract but returns SessionEmployee: all,
 * self-service only, and a single fetch by clock number or by string identifier.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;
using System.Collections.Generic;


namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public interface ISessionEmployeeRepository
    {
        List<SessionEmployee> All();
        SessionEmployee FromClockNumberForSelfService(int clockNumber);
        SessionEmployee FromSelfServiceIdentifier(string identifier);
        List<SessionEmployee> SelfServiceEmployees();
    }
}
