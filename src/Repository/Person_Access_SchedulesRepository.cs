using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The schedules of a person's own, held apart from the named schedules.
    /// </summary>
    public sealed class Person_Access_SchedulesRepository : IPerson_Access_SchedulesRepository
    {
        private static volatile IPerson_Access_SchedulesRepository instance;
        private static object syncRoot = new Object();

        private Person_Access_SchedulesRepository() { }

        public static IPerson_Access_SchedulesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Person_Access_SchedulesRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Stores the record's own day windows (its PAS_ values) as the person schedule that the
        /// record points at (PAE_PAS_Id), or as a new one when that is not stored; returns its id.
        /// </summary>
        public int CreateOrUpdatePersonAccessScheduleRecord(Person_Access_Exceptions_Schedules record)
        {
            Person_Access_Exceptions_SchedulesDTO data = record.data;
            Person_Access_SchedulesDTO schedule = new Person_Access_SchedulesDTO
            {
                PAS_Id = Person_Access_Exceptions_SchedulesRepository.Instance.CheckForPersonSchedule(record) ? data.PAE_PAS_Id.Value : 0,
                PAS_Mon_Start = data.PAS_Mon_Start, PAS_Mon_Finish = data.PAS_Mon_Finish,
                PAS_Tue_Start = data.PAS_Tue_Start, PAS_Tue_Finish = data.PAS_Tue_Finish,
                PAS_Wed_Start = data.PAS_Wed_Start, PAS_Wed_Finish = data.PAS_Wed_Finish,
                PAS_Thu_Start = data.PAS_Thu_Start, PAS_Thu_Finish = data.PAS_Thu_Finish,
                PAS_Fri_Start = data.PAS_Fri_Start, PAS_Fri_Finish = data.PAS_Fri_Finish,
                PAS_Sat_Start = data.PAS_Sat_Start, PAS_Sat_Finish = data.PAS_Sat_Finish,
                PAS_Sun_Start = data.PAS_Sun_Start, PAS_Sun_Finish = data.PAS_Sun_Finish,
                PAS_Open = data.PAS_Open
            };

            return schedule.Save().PAS_Id;
        }
    }
}
