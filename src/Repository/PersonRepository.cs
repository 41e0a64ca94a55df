using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The person records that access exceptions hang on, one per person type and clock number.
    /// </summary>
    public sealed class PersonRepository : IPersonRepository
    {
        private static volatile IPersonRepository instance;
        private static object syncRoot = new Object();

        private PersonRepository() { }

        public static IPersonRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new PersonRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The id of the person of that type (PER_PET_Id holds the PersonType value) and clock
        /// number, stored first when there is none yet.
        /// </summary>
        public int CreateOrGetPersonRecord(PersonType personType, int clockNumber)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("personType", (int)personType));
            dataParameters.Add(new DataParameter("clockNumber", clockNumber));

            PersonDTO person = GetDataLayer.GetObject<PersonDTO>(null, null, null, "WHERE PER_PET_Id = @personType AND PER_ClockNumber = @clockNumber ORDER BY PER_Id", null, dataParameters.ToArray());
            if (person == null)
                person = new PersonDTO { PER_PET_Id = (int)personType, PER_ClockNumber = clockNumber }.Save();

            return person.PER_Id;
        }
    }
}
