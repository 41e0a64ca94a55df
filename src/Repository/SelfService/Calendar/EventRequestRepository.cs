/*
 * Checks whether an absence type code or a period code belongs to a fixed set of accepted values,
 * without touching the database. Callers reach it through the same lazily created shared instance
 * as the other repositories.
 */
using System;
using System.Dynamic;
using welrobex.Common.Data;
using iTimeBusinessLayer;

namespace iTimeBusinessLayer.Repository.SelfService.Calendar
{
    /// <summary>
    /// Data manager class. Handles all database interaction required by the object.
    /// </summary>
    public sealed class EventRequestRepository : IEventRequestRepository
    {

        #region Singleton
        private static object syncRoot = new Object();
        private static volatile IEventRequestRepository instance;

        // Create SingleTon
        private EventRequestRepository() { }

        // Auto create EventRequestRepository object
        public static IEventRequestRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EventRequestRepository();
                        }
                    }
                }
                return instance;
            }
            // Auto create EventRequestRepository object
            set
            {
                instance = value;
            }
        }
        #endregion

        public bool ValidateAbsenceType(string absenceType)
        {
            // Matching is exact and case-sensitive, with no trimming: "H" passes but "h" or " H"
            // fail, and a null string matches no case and returns false.
            switch (absenceType)
            {
                case "H":
                case "AP":
                case "SP":
                case "A":
                case "S":
                    return true;
            }
            return false;
        }

        public bool ValidateSelectedPeriod(string selectedPeriod)
        {
            // Unlike the type check, the period is trimmed and upper-cased first, so " cf " is
            // accepted as CF; a null period throws on Trim.
            var validatedPeriod = selectedPeriod.Trim().ToUpper();
            switch (validatedPeriod)
            {
                case "D":
                case "M":
                case "A":
                case "CF":
                case "CM":
                case "X":
                    return true;
                default:
                    return false;
            }
        }
    }
}
