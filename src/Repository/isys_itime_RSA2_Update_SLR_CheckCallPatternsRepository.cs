using System;
using System.Collections.Generic;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository over the procedure that moves slot records from one check call pattern
    /// to another.
    /// </summary>
    public sealed class isys_itime_RSA2_Update_SLR_CheckCallPatternsRepository : Iisys_itime_RSA2_Update_SLR_CheckCallPatternsRepository
    {
        private static volatile Iisys_itime_RSA2_Update_SLR_CheckCallPatternsRepository instance;
        private static object syncRoot = new Object();

        private isys_itime_RSA2_Update_SLR_CheckCallPatternsRepository() { }

        public static Iisys_itime_RSA2_Update_SLR_CheckCallPatternsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_itime_RSA2_Update_SLR_CheckCallPatternsRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Slot records of the site's slots with shift dates within the dates (both inclusive) that
        /// are on the old pattern move to the new one. A position id or slot id of 0 takes every
        /// position or slot of the site.
        /// </summary>
        public void UpdateSlotRecordsCheckCallPatterns(string siteCode, int positionId, int slotId, DateTime startDate, DateTime finishDate, int checkCallPatternId, int newCheckCallPatternId)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("SiteCode", siteCode));
            parms.Add(new DataParameter("POS_Id", positionId));
            parms.Add(new DataParameter("SLO_Id", slotId));
            parms.Add(new DataParameter("StartDate", startDate.Date));
            parms.Add(new DataParameter("FinishDate", finishDate.Date));
            parms.Add(new DataParameter("CCP_Id", checkCallPatternId));
            parms.Add(new DataParameter("New_CCP_Id", newCheckCallPatternId));

            DataLayer.GetDataLayer.ExecuteStoredProcedure("isys_itime_RSA2_Update_SLR_CheckCallPatterns", parms.ToArray());
        }
    }
}
