/*
 * Fetches the absence type grid details for one clock number and absence type through a stored
 * procedure, returning business objects wrapped from the DTO rows. One shared instance is created
 * lazily on the first read of Instance. Its setter can swap it, after which every caller gets the
 * assigned object.
 */
using System.Dynamic;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    /// <summary>
    /// Data manager class. Handles all database interaction required by the object.
    /// </summary>
    public sealed class AbsenceTypeGridDetailsRepository : IAbsenceTypeGridDetailsRepository
    {

        #region Singleton
        private static object syncRoot = new Object();
        /// <summary>
        /// Volatile so that a thread skipping the lock still sees a fully published instance.
        /// </summary>
        private static volatile IAbsenceTypeGridDetailsRepository instance;

        // Create SingleTon
        private AbsenceTypeGridDetailsRepository() { }

        // Auto create AbsenceTypeGridDetailsRepository object
        public static IAbsenceTypeGridDetailsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance while this one waited.
                        if (instance == null)
                        {
                            instance = new AbsenceTypeGridDetailsRepository();
                        }
                    }
                }
                return instance;
            }
            // Auto create AbsenceTypeGridDetailsRepository object
            set
            {
                instance = value;
            }
        }
        #endregion

        #region Retrieve

        public List<Business.SelfService.Absences.AbsenceTypeGridDetails> FromClockNoForType(string Type, int ClockNo)
        {
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<Data.SelfService.Absences.AbsenceTypeGridDetailsDTO>("isys_ss_get_AbsenceType_Details_by_ClockNo", new DataParameter("@Type", Type), new DataParameter("@ClockNo", ClockNo)).Wrap();
        }

        #endregion
    }
}
