using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository over the procedure that lays out a rota's rotations day by day.
    /// </summary>
    public sealed class isys_itime_ShiftRotations_getRepository : Iisys_itime_ShiftRotations_getRepository
    {
        private static volatile Iisys_itime_ShiftRotations_getRepository instance;
        private static object syncRoot = new Object();

        private isys_itime_ShiftRotations_getRepository() { }

        public static Iisys_itime_ShiftRotations_getRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new isys_itime_ShiftRotations_getRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// One row a day for one cycle of the rota from the start date, for the rota and each of
        /// its rotations: the rota day number, its shift and whether that shift is contracted.
        /// </summary>
        public List<isys_itime_ShiftRotations_get> GetRotations(string rotacode, DateTime startDate)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("RotaCode", rotacode));
            parms.Add(new DataParameter("StartDate", startDate.Date));

            List<isys_itime_ShiftRotations_getDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<isys_itime_ShiftRotations_getDTO>("isys_itime_ShiftRotations_get", parms.ToArray());

            return (List<isys_itime_ShiftRotations_get>)list.Wrap();
        }
    }
}
