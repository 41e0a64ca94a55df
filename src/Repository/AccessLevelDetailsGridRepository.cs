/*
 * Builds grid rows that pair each terminal of one unit type, or each zone, with the detail a given
 * access level code has for it. Full SQL statements run through GetObjectListFromSQL, and the
 * results are wrapped into Business.AccessLevelDetailsGrid objects. Callers share one instance,
 * created lazily by Instance with double-checked locking.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AccessLevelDetailsGridRepository : IAccessLevelDetailsGridRepository
    {
        private AccessLevelDetailsGridRepository() { }

        private static object syncRoot = new Object();
        private static volatile IAccessLevelDetailsGridRepository instance;

        public static IAccessLevelDetailsGridRepository Instance
        {
            get
            {
                // Only the first creation takes the lock; the locked second check stops two
                // threads from each building an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AccessLevelDetailsGridRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The access level code is part of the LEFT JOIN condition rather than the WHERE clause.
        /// Terminals with no detail for that code therefore still appear, with empty detail and
        /// schedule columns. Both zone names get aliases so that their columns stay separate.
        /// </summary>
        public List<Business.AccessLevelDetailsGrid> GetListAllDoorsWithAccessLevelDetails(string code, string type)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("code", code));
            parList.Add(new DataParameter("type", type));

            string sqlstatement = @"SELECT *, Z1.ZON_Name AS TER_ZON_Code1_Name, Z2.ZON_Name AS TER_ZON_Code2_Name FROM Terminals LEFT JOIN [Access Level Details] ON [Access Level Details].ALD_TER_Code = Terminals.TER_Code AND ALD_ACS_Code = @code LEFT JOIN Schedules ON Schedules.SCH_Code = [Access Level Details].ALD_SCH_Code LEFT JOIN Zones AS Z1 ON Z1.ZON_Code = Terminals.TER_ZON_Code1 LEFT JOIN Zones AS Z2 ON Z2.ZON_Code = Terminals.TER_ZON_Code2 WHERE TER_Unit = @type ORDER BY TER_Name ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<AccessLevelDetailsGridDTO>(null, sqlstatement, null, parList.ToArray()).Wrap();
        }

        public List<Business.AccessLevelDetailsGrid> GetListAllZonesWithAccessLevelDetails(string code)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("code", code));

            // Uses the same left-join pattern for zones: every zone is listed, sorted by name,
            // whether or not the code has a detail for it.
            string sqlstatement = "SELECT * FROM Zones LEFT JOIN [Access Level Details] ON [Access Level Details].ALD_ZON_Code = Zones.ZON_Code AND ALD_ACS_Code = @code LEFT JOIN Schedules ON Schedules.SCH_Code = [Access Level Details].ALD_SCH_Code ORDER BY ZON_Name ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<AccessLevelDetailsGridDTO>(null, sqlstatement, null, parList.ToArray()).Wrap();
        }
    }
}
