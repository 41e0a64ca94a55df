/*
 * Declares writes to person access exception records from a schedule record: three save variants
 * for adhoc, access profile and profile, create-or-update with person and schedule details,
 * disabled start-expiry update, and delete by int id.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IPerson_Access_ExceptionsRepository
    {
        void SaveRecordAdhocFromPerson_Access_Exceptions_Schedules(Person_Access_Exceptions_Schedules record, PersonType personType, int clockNumber);
        void SaveRecordAccessProfileFromPerson_Access_Exceptions_Schedules(Person_Access_Exceptions_Schedules record, PersonType personType, int clockNumber);
        void SaveRecordProfileFromPerson_Access_Exceptions_Schedules(Person_Access_Exceptions_Schedules record, PersonType personType, int clockNumber);
        void DeleteRecord(int id);
        /// <summary>
        /// Needs the person id, a char type, an optional schedule id, schedule, zone and terminal
        /// codes and the exception id together, unlike the save variants which take PersonType and
        /// clock number.
        /// </summary>
        void CreateOrUpdatePersonAccessExceptionsRecord(Person_Access_Exceptions_Schedules record, int personId, char type, int? personScheduleId, string schCode, int paeId, string zonCode, string terCode);
        void UpdateDisabledStartExpiry(Person_Access_Exceptions_Schedules record, int paeId);
    }
}
