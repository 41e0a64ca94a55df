/*
 * Looks up one employee's personal details by clock number through a shared repository instance.
 * The lookup is a single GetObject call filtered on EMP_ClockNumber with a named parameter, and
 * the wrapped DTO is cast to the business type.
 */
using System;
using iTimeBusinessLayer.Data.SelfService.Personal;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using FluentValidation;
using iTimeBusinessLayer.Business.SelfService.Personal;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository.SelfService.Personal
{
    public sealed class PersonalDetailsRepository : IPersonalDetailsRepository
    {
        private static volatile IPersonalDetailsRepository instance;
        private static object syncRoot = new Object();

        #region Singlton

        private PersonalDetailsRepository()
        {
        }

        /// <summary>
        /// Created once under a lock on first read. The setter can replace it, and assigning null
        /// causes a rebuild on the next read.
        /// </summary>
        public static IPersonalDetailsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new PersonalDetailsRepository();
                        }
                    }
                }

                return instance;
            }
            set {
                instance = value;
            }
        }

        #endregion

        public PersonalDetails FromClockNumber(Int32 clockno)
        {
            // Because the result is cast with as, anything Wrap returns that is not a
            // PersonalDetails comes back as null instead of throwing.
            return GetDataLayer
                .GetObject<PersonalDetailsDTO>(
                null,
                null,
                null,
                "WHERE EMP_ClockNumber = @clockno",
                null,
                new DataParameter("clockno", clockno))
                .Wrap() as PersonalDetails;
        }
    }
}
