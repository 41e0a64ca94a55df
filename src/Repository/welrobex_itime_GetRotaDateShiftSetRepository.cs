/*
 * Gets the shifts a rota sets for one day by calling the stored procedure with the rota code and
 * the day, then casting what Wrap returns to a list of the business type. The class is reached
 * only through Instance, a lazily built singleton typed as the interface, which any caller may
 * replace through its setter.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class welrobex_itime_GetRotaDateShiftSetRepository : Iisys_itime_GetRotaDateShiftSetRepository {
        private static volatile Iisys_itime_GetRotaDateShiftSetRepository instance;

        private welrobex_itime_GetRotaDateShiftSetRepository() {
        }

        public static Iisys_itime_GetRotaDateShiftSetRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) 
                        {
                            instance = new welrobex_itime_GetRotaDateShiftSetRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        /// <summary>
        /// The shifts the rota sets for the day of shiftDate, in shift sequence order.
        /// </summary>
        public List<isys_itime_GetRotaDateShiftSet> GetRotaDateShiftSet(string rotaCode, DateTime shiftDate)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("RotaCode", rotaCode));
            // Only the date part is sent. A shiftDate of 14:30 on a day goes as 00:00 of that day,
            // so calls made at any time of one day ask for the same set.
            parms.Add(new DataParameter("ShiftDate", shiftDate.Date));

            List<isys_itime_GetRotaDateShiftSetDTO> list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<isys_itime_GetRotaDateShiftSetDTO>("welrobex_itime_GetRotaDateShiftSet", parms.ToArray());

            return (List<isys_itime_GetRotaDateShiftSet>)list.Wrap();
        }
    }
}
