/*
 * Contract for MainSessionEmployee lookups: the full list, a list of self-service employees only,
 * and single lookups by clock number or by a string identifier.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public interface IMainSessionEmployeeRepository
    {
        List<MainSessionEmployee> All();
        MainSessionEmployee FromClockNumberForSelfService(int clockNumber);
        MainSessionEmployee FromSelfServiceIdentifier(string identifier);
        List<MainSessionEmployee> SelfServiceEmployees();
    }
}
