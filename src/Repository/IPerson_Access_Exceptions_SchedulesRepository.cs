using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Data-access contract for a person's access exception schedule records.
    /// </summary>
    public interface IPerson_Access_Exceptions_SchedulesRepository
    {
        /// <summary>
        /// Returns a DTO for the record with the given id.
        /// </summary>
        Person_Access_Exceptions_SchedulesDTO GetInstance(int paeId);

        /// <summary>
        /// Gets all of the Person_Access_Exceptions_Schedules records for a personType and clock number
        /// </summary>
        /// <param name="personType">PersonType</param>
        /// <param name="clockNumber">Clock number</param>
        /// <param name="type">PersonType</param>
        List<Person_Access_Exceptions_Schedules> GetListAllForPersonTypeAndClockNumber(PersonType personType, int clockNumber, char type);

        /// <summary>
        /// Returns whether a schedule matching the given record is present.
        /// </summary>
        System.Boolean CheckForPersonSchedule(Person_Access_Exceptions_Schedules record);
    }
}
