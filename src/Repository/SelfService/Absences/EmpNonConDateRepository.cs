/*
 * Returns the non-contracted dates of one employee between a start and a finish date, read through
 * a stored procedure and wrapped into business objects. Access goes through one lazily created
 * shared instance, whose setter can replace it for all later callers.
 */
using System;
using System.Dynamic;
using welrobex.Common.Data;
using iTimeBusinessLayer;

namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    /// <summary>
    /// Data manager class. Handles all database interaction required by the object.
    /// </summary>
    public sealed class EmpNonConDateRepository : IEmpNonConDateRepository
    {

        #region Singleton
        private static object syncRoot = new Object();
        private static volatile IEmpNonConDateRepository instance;

        // Create SingleTon
        private EmpNonConDateRepository() { }

        // Auto create EmpNonConDateRepository object
        public static IEmpNonConDateRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null check inside the lock stops two threads that both saw
                        // null from each building an instance.
                        if (instance == null)
                        {
                            instance = new EmpNonConDateRepository();
                        }
                    }
                }
                return instance;
            }
            // Auto create EmpNonConDateRepository object
            set
            {
                instance = value;
            }
        }
        #endregion

        public System.Collections.Generic.List<Business.SelfService.Absences.EmpNonConDate> GetNonContractedDays(int clockNo, DateTime startDate, DateTime finishDate)
        {
            // The clock number and both dates are passed straight to the procedure, with parameter
            // names lacking the @ prefix that the other repositories use.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<Data.SelfService.Absences.EmpNonConDateDTO>("isys_SS_Employee_Holiday_NonCon_Dates_get", new DataParameter("ClockNo", clockNo), new DataParameter("StartDate", startDate), new DataParameter("FinishDate", finishDate)).Wrap();
        }
    }
}
