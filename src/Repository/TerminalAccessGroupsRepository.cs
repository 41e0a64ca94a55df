/*
 * Returns the access groups for one terminal from one of two stored procedures, both keyed by the
 * terminal code. Each call wraps the returned DTOs in business objects, and the repository is a
 * lazily created shared instance.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TerminalAccessGroupsRepository : ITerminalAccessGroupsRepository {
        private static volatile ITerminalAccessGroupsRepository instance;

        private TerminalAccessGroupsRepository() {
        }

        public static ITerminalAccessGroupsRepository Instance {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) 
                        {
                            instance = new TerminalAccessGroupsRepository();
                        }
                    }
                }
                return instance;
            }
            // Assigning a different implementation here changes what every later Instance call
            // returns.
            set { instance = value; }
        }

        private static object syncRoot = new Object();


        public List<TerminalAccessGroups> welrobex_itime_fms_GetTerminalAccessLevels(string terminalCode)
        {
            // The procedure is called with the terminal code only, and its rows are mapped to
            // TerminalAccessGroupsDTO.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<TerminalAccessGroupsDTO>("welrobex_itime_fms_GetTerminalAccessLevels",
                new DataParameter("@TerminalCode", terminalCode)).Wrap();
        }

        public List<TerminalAccessGroups> welrobex_itime_fms_GetTerminalAccessLevelsNoZones(string terminalCode)
        {
            // This variant has the same parameter and row type; only the procedure called differs.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<TerminalAccessGroupsDTO>("welrobex_itime_fms_GetTerminalAccessLevelsNoZones",
                new DataParameter("@TerminalCode", terminalCode)).Wrap();
        }
    }
}
