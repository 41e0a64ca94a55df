using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A person's access exceptions: access given ad hoc ('A') and changes to the lines of the
    /// person's access profile ('P').
    /// </summary>
    public sealed class Person_Access_ExceptionsRepository : IPerson_Access_ExceptionsRepository
    {
        private static volatile IPerson_Access_ExceptionsRepository instance;
        private static object syncRoot = new Object();

        private Person_Access_ExceptionsRepository() { }

        public static IPerson_Access_ExceptionsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Person_Access_ExceptionsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Access given to the person outside any access profile (type 'A', as HasAccessControl
        /// reads it): the record's access level, zone and terminal, on the person's own schedule
        /// (the record's day windows).
        /// </summary>
        public void SaveRecordAdhocFromPerson_Access_Exceptions_Schedules(Person_Access_Exceptions_Schedules record, PersonType personType, int clockNumber)
        {
            Save(record, personType, clockNumber, 'A', true);
        }

        /// <summary>
        /// A change to a line of the person's access profile (type 'P') that keeps the named
        /// schedule of the record (PAE_SCH_Code).
        /// </summary>
        public void SaveRecordAccessProfileFromPerson_Access_Exceptions_Schedules(Person_Access_Exceptions_Schedules record, PersonType personType, int clockNumber)
        {
            Save(record, personType, clockNumber, 'P', false);
        }

        /// <summary>
        /// A change to a line of the person's access profile (type 'P') on the person's own
        /// schedule (the record's day windows) in place of a named one.
        /// </summary>
        public void SaveRecordProfileFromPerson_Access_Exceptions_Schedules(Person_Access_Exceptions_Schedules record, PersonType personType, int clockNumber)
        {
            Save(record, personType, clockNumber, 'P', true);
        }

        private void Save(Person_Access_Exceptions_Schedules record, PersonType personType, int clockNumber, char type, bool ownSchedule)
        {
            int personId = PersonRepository.Instance.CreateOrGetPersonRecord(personType, clockNumber);
            int? personScheduleId = null;
            if (ownSchedule)
                personScheduleId = Person_Access_SchedulesRepository.Instance.CreateOrUpdatePersonAccessScheduleRecord(record);

            CreateOrUpdatePersonAccessExceptionsRecord(record, personId, type, personScheduleId, ownSchedule ? null : record.data.PAE_SCH_Code,
                record.data.PAE_Id, record.data.PAE_ZON_Code, record.data.PAE_TER_Code);
        }

        public void DeleteRecord(int id)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", id));

            GetDataLayer.ExecuteRawQuery("DELETE FROM Person_Access_Exceptions WHERE PAE_Id = @id", dataParameters.ToArray());
        }

        /// <summary>
        /// Stores the exception as row paeId, or as a new row when paeId is 0, with the record's
        /// access level, disabled flag and dates; the record then carries the stored ids.
        /// </summary>
        public void CreateOrUpdatePersonAccessExceptionsRecord(Person_Access_Exceptions_Schedules record, int personId, char type, int? personScheduleId, string schCode, int paeId, string zonCode, string terCode)
        {
            Person_Access_ExceptionsDTO exception = new Person_Access_ExceptionsDTO
            {
                PAE_Id = paeId,
                PAE_PER_Id = personId,
                PAE_Type = type,
                PAE_ACS_Code = record.data.PAE_ACS_Code,
                PAE_ZON_Code = zonCode,
                PAE_TER_Code = terCode,
                PAE_SCH_Code = schCode,
                PAE_IsDisabled = record.data.PAE_IsDisabled,
                PAE_StartDate = record.data.PAE_StartDate,
                PAE_ExpiryDate = record.data.PAE_ExpiryDate,
                PAE_PAS_Id = personScheduleId
            }.Save();

            record.data.PAE_Id = exception.PAE_Id;
            record.data.PAE_PER_Id = personId;
            record.data.PAE_Type = type;
            record.data.PAE_PAS_Id = personScheduleId;
        }

        public void UpdateDisabledStartExpiry(Person_Access_Exceptions_Schedules record, int paeId)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", paeId));
            dataParameters.Add(new DataParameter("disabled", record.data.PAE_IsDisabled));
            dataParameters.Add(new DataParameter("start", record.data.PAE_StartDate));
            dataParameters.Add(new DataParameter("expiry", record.data.PAE_ExpiryDate));

            string sql = "UPDATE Person_Access_Exceptions SET PAE_IsDisabled = @disabled, PAE_StartDate = @start, PAE_ExpiryDate = @expiry WHERE PAE_Id = @id";

            GetDataLayer.ExecuteRawQuery(sql, dataParameters.ToArray());
        }
    }
}
