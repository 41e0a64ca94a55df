using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using msdn = welrobex.Common;
using welrobex.Common.Data;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for Get_OGD_And_WKD_Contracted
    /// </summary>
    public class Get_OGD_And_WKD_ContractedRepository : IGet_OGD_And_WKD_ContractedRepository
    {
        /// <summary>
        /// Holds the shared instance; the constructor is private so this getter alone creates the
        /// default implementation.
        /// </summary>
        private static volatile IGet_OGD_And_WKD_ContractedRepository instance;
        private static object syncRoot = new System.Object();

        
        private Get_OGD_And_WKD_ContractedRepository() { }
        public static IGet_OGD_And_WKD_ContractedRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock to avoid creating two instances.
                        if (instance == null)
                            instance = new Get_OGD_And_WKD_ContractedRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Get's OGD and WKD contracted for a given date
        /// </summary>
        /// <param name="ClockNumber">The ClockNumber of the Employee</param>
        /// <param name="ShiftDate">The date to retrieve the OGD and WKD for</param>
        /// <param name="code">The Code of the Employee's Shift Pattern</param>
        /// <returns>A Get_OGD_And_WKD_Contracted object with the correct values.</returns>
        public Get_OGD_And_WKD_Contracted GetOGDAndWKDContracted(int ClockNumber, System.DateTime ShiftDate, string code)
        {
            // Unlike the day-view repositories, the full date and time are passed here, so callers
            // wanting a whole day should pass a date with no time part.
            return DataLayer.GetDataLayer.GetUsingStoredProcedure<Get_OGD_And_WKD_ContractedDTO>("Get_OGD_And_WKD_Contracted", new DataParameter("@ClockNumber", ClockNumber),
                                                                                                                                new DataParameter("@ShiftDate", ShiftDate),
                                                                                                                                new DataParameter("@code", code)).Wrap();
        }        
	}
}
