/*
 * Declares one write that takes a Person_Access_Exceptions_Schedules record and returns an int
 * result.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IPerson_Access_SchedulesRepository
    {
        int CreateOrUpdatePersonAccessScheduleRecord(Person_Access_Exceptions_Schedules record);
    }
}
