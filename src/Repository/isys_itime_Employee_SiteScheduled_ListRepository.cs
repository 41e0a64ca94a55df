using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository over the procedure that lists the sites an employee is placed at.
    /// </summary>
    public sealed class isys_itime_Employee_SiteScheduled_ListRepository : Iisys_itime_Employee_SiteScheduled_ListRepository
    {
        private static volatile Iisys_itime_Employee_SiteScheduled_ListRepository instance;
        private static object syncRoot = new Object();

        private isys_itime_Employee_SiteScheduled_ListRepository() { }

        public static Iisys_itime_Employee_SiteScheduled_ListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_itime_Employee_SiteScheduled_ListRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The employee's positions (site, position type, slot rota, pay rate and check call
        /// pattern) with their start and leave dates. Mode 0 keeps those that overlap the dates;
        /// any other mode lists them all.
        /// </summary>
        public List<welrobex_itime_Employee_SiteScheduled_List> GetEmployeeSiteScheduled(int clockno, DateTime startDate, DateTime finishDate, int mode)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("ClockNo", clockno));
            parms.Add(new DataParameter("StartDate", startDate.Date));
            parms.Add(new DataParameter("FinishDate", finishDate.Date));
            parms.Add(new DataParameter("Mode", mode));

            List<welrobex_itime_Employee_SiteScheduled_ListDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<welrobex_itime_Employee_SiteScheduled_ListDTO>("isys_itime_Employee_SiteScheduled_List", parms.ToArray());

            return (List<welrobex_itime_Employee_SiteScheduled_List>)list.Wrap();
        }
    }
}
