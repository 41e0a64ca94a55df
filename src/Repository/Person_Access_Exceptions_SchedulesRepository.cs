/*
 * Reads person access exceptions joined to their person, schedules, terminal, zone and access
 * level, either one by id or as a list for one person and exception type. It also checks that an
 * exception's person schedule is stored. GetJoinList builds the joins shared by both reads, so a
 * change there alters both. The repository is a lazily created shared instance that callers may
 * replace.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    // Sealed MEANS CANNOT INHERIT FROM IT.
    public sealed class Person_Access_Exceptions_SchedulesRepository : IPerson_Access_Exceptions_SchedulesRepository
    {
        #region PROPERTIES AND VARIABLES

        // Lazy loading singleton
        private static volatile IPerson_Access_Exceptions_SchedulesRepository instance;
        private static object syncRoot = new Object();

        #endregion

        #region CONSTRUCTORS
        private Person_Access_Exceptions_SchedulesRepository()
        {
        }
        #endregion

        #region METHODS

        public static IPerson_Access_Exceptions_SchedulesRepository Instance
        {
            get
            {
                // Double-checked locking: once the instance exists no lock is taken, and the inner
                // check stops two threads that both saw null from each building one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Person_Access_Exceptions_SchedulesRepository();
                    }
                }
                return instance;
            }
            // The setter swaps the shared instance for all later callers, and null makes the next
            // get create a new one.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// The exception with its person, its own schedule, the named schedule and the names of
        /// its terminal, zone and access level; the last five are optional.
        /// </summary>
        private static List<JoinParameters> GetJoinList()
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            // Because this join is inner, an exception whose PAE_PER_Id matches no Person row is
            // left out of every read.
            joinList.Add(new JoinParameters("Person_Access_Exceptions", "PAE_PER_Id", "Person", "PER_Id", JoinParameters.JoinType.InnerJoin));
            joinList.Add(new JoinParameters("Person_Access_Exceptions", "PAE_PAS_Id", "Person_Access_Schedules", "PAS_Id", JoinParameters.JoinType.LeftJoin));
            joinList.Add(new JoinParameters("Person_Access_Exceptions", "PAE_SCH_Code", "Schedules", "SCH_Code", JoinParameters.JoinType.LeftJoin));
            joinList.Add(new JoinParameters("Person_Access_Exceptions", "PAE_TER_Code", "Terminals", "TER_Code", JoinParameters.JoinType.LeftJoin));
            joinList.Add(new JoinParameters("Person_Access_Exceptions", "PAE_ZON_Code", "Zones", "ZON_Code", JoinParameters.JoinType.LeftJoin));
            joinList.Add(new JoinParameters("Person_Access_Exceptions", "PAE_ACS_Code", "Access Levels", "ACS_Code", JoinParameters.JoinType.LeftJoin));
            return joinList;
        }

        public Person_Access_Exceptions_SchedulesDTO GetInstance(int paeId)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("paeId", paeId));

            string whereClause = "WHERE PAE_Id = @paeId";

            // Returns the joined DTO itself, not a wrapped business object, unlike the list read
            // below.
            return GetDataLayer.GetObjectJoin<Person_Access_Exceptions_SchedulesDTO>(null, null, GetJoinList(), whereClause, null, dataParameters.ToArray());
        }

        /// <summary>
        /// The person is found by its type (PER_PET_Id holds the PersonType value) and clock
        /// number; type is the exception type (PAE_Type).
        /// </summary>
        public List<Person_Access_Exceptions_Schedules> GetListAllForPersonTypeAndClockNumber(PersonType personType, int clockNumber, char type)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("personType", (int)personType));
            dataParameters.Add(new DataParameter("clockNumber", clockNumber));
            // The char is sent as a one-letter string, so 'A' is compared with PAE_Type as the
            // text A.
            dataParameters.Add(new DataParameter("type", type.ToString()));

            // PER_PET_Id and PER_ClockNumber come from the joined Person row, so this filter
            // relies on that join. Ordering by PAE_Id lists the exceptions from the lowest id up.
            string whereClause = "WHERE PER_PET_Id = @personType AND PER_ClockNumber = @clockNumber AND PAE_Type = @type ORDER BY PAE_Id ASC";
            var list = GetDataLayer.GetObjectListJoin<Person_Access_Exceptions_SchedulesDTO>(null, null, whereClause, GetJoinList(), null, dataParameters.ToArray());

            return (List<Person_Access_Exceptions_Schedules>)list.Wrap();
        }

        /// <summary>
        /// True when the person schedule that the record points at (PAE_PAS_Id) is stored.
        /// </summary>
        public bool CheckForPersonSchedule(Person_Access_Exceptions_Schedules record)
        {
            // A null record, null data or an empty PAE_PAS_Id gives false without running a query.
            if (record == null || record.data == null || !record.data.PAE_PAS_Id.HasValue)
                return false;

            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("pasId", record.data.PAE_PAS_Id.Value));

            string whereClause = "WHERE PAS_Id = @pasId";

            // Only the presence of a Person_Access_Schedules row with that id is tested, not its
            // contents.
            return GetDataLayer.GetCount<Person_Access_SchedulesDTO>(null, whereClause, null, dataParameters.ToArray()) > 0;
        }

        #endregion
    }
}
