using System;
using System.Collections.Generic;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository over the procedure that moves the end date of a position, slot or site.
    /// </summary>
    public sealed class isys_itime_RSA2_PositionSlotSiteEndDateChangeRepository : Iisys_itime_RSA2_PositionSlotSiteEndDateChangeRepository
    {
        private static volatile Iisys_itime_RSA2_PositionSlotSiteEndDateChangeRepository instance;
        private static object syncRoot = new Object();

        private isys_itime_RSA2_PositionSlotSiteEndDateChangeRepository() { }

        public static Iisys_itime_RSA2_PositionSlotSiteEndDateChangeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_itime_RSA2_PositionSlotSiteEndDateChangeRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Option 1 reads the id as a position id, 2 as a slot id and 3 as a site code. The record
        /// gets the end date, and the records under it that end later (or never) are cut back to it.
        /// </summary>
        public void RSAEndDateChange(DateTime endDate, int id, int option)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("EndDate", endDate.Date));
            parms.Add(new DataParameter("Id", id));
            parms.Add(new DataParameter("Option", option));

            DataLayer.GetDataLayer.ExecuteStoredProcedure("isys_itime_RSA2_PositionSlotSiteEndDateChange", parms.ToArray());
        }
    }
}
