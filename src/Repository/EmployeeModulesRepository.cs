using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for Employee Modules entries
    /// </summary>
    public sealed class EmployeeModulesRepository : IEmployeeModulesRepository
    {
        /// <summary>
        /// Holds the shared instance; the class is sealed and its constructor private, so Instance
        /// is the only way to obtain the default implementation.
        /// </summary>
        private static volatile IEmployeeModulesRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private EmployeeModulesRepository() { }
        public static IEmployeeModulesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so the first concurrent readers share one
                        // instance.
                        if (instance == null)
                            instance = new EmployeeModulesRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Gets a single record from the Employee Modules table by ClockNo
        /// </summary>
        /// <param name="ClockNo">The ClockNo of the Employee</param>
        /// <returns>An EmployeeModules object, or NULL if no matching record is found</returns>
        public EmployeeModules GetEmployeeModulesByClockNo(int ClockNo)
        {

            // Fetches a single row, which is null when the clock number has no modules record, per
            // the summary above.
            return DataLayer.GetDataLayer.GetObject<EmployeeModulesDTO>(null, null, null, "WHERE EMM_ClockNumber = @ClockNo",
                                                                                 null, new DataParameter("ClockNo", ClockNo)).Wrap();

        }

    }
}
