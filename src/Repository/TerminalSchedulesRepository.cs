/*
 * Returns the schedules set up for one terminal, read by stored procedure with the terminal code
 * as the only parameter and wrapped into business objects. The repository is a lazily created
 * shared instance, and assigning Instance replaces it for later callers.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TerminalSchedulesRepository : ITerminalSchedulesRepository {
        private static volatile ITerminalSchedulesRepository instance;

        private TerminalSchedulesRepository() {
        }

        public static ITerminalSchedulesRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) 
                        {
                            instance = new TerminalSchedulesRepository();
                        }
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        private static object syncRoot = new Object();


        public List<TerminalSchedules> welrobex_itime_fms_GetTerminalSchedules(string terminalCode)
        {
            // The rows come back as TerminalSchedulesDTO, and Wrap turns them into the
            // TerminalSchedules list that is returned.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<TerminalSchedulesDTO>("welrobex_itime_fms_GetTerminalSchedules", 
                new DataParameter("@TerminalCode", terminalCode)).Wrap();
        }
    }
}
