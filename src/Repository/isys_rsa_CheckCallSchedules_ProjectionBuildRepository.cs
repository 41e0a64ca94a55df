using System;
using System.Collections.Generic;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository over the procedure that projects a check call pattern's due times.
    /// </summary>
    public sealed class isys_rsa_CheckCallSchedules_ProjectionBuildRepository : Iisys_rsa_CheckCallSchedules_ProjectionBuildRepository
    {
        private static volatile Iisys_rsa_CheckCallSchedules_ProjectionBuildRepository instance;
        private static object syncRoot = new Object();

        private isys_rsa_CheckCallSchedules_ProjectionBuildRepository() { }

        public static Iisys_rsa_CheckCallSchedules_ProjectionBuildRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_rsa_CheckCallSchedules_ProjectionBuildRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Rebuilds the pattern's check call due times that have not opened yet, for every slot
        /// record on the pattern, from its schedules and tolerances. A globalHoliday other than 0
        /// leaves out the days of the global holiday calendar.
        /// </summary>
        public void CheckCall_DueTimes(int ccpId, int globalHoliday)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("CCP_Id", ccpId));
            parms.Add(new DataParameter("GlobalHoliday", globalHoliday));

            DataLayer.GetDataLayer.ExecuteStoredProcedure("isys_rsa_CheckCallSchedules_ProjectionBuild", parms.ToArray());
        }
    }
}
