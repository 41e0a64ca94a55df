/*
 * Reads, for one access profile code, the chain from profile to its levels, the access levels and
 * their details. It builds a join list that is handed to the shared data layer, with zones,
 * terminals and schedules joined optionally. The DTO rows come back wrapped as business objects.
 * The repository is a lazily created singleton, and callers can replace it through Instance.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The access levels of an access profile with the zones, terminals and schedules of their details.
    /// </summary>
    public sealed class Access_Profiles_Access_Levels_Zones_TerminalsRepository : IAccess_Profiles_Access_Levels_Zones_TerminalsRepository
    {
        /// <summary>
        /// Marked volatile so that the unlocked null check never sees a partly built object.
        /// </summary>
        private static volatile IAccess_Profiles_Access_Levels_Zones_TerminalsRepository instance;
        private static object syncRoot = new Object();

        private Access_Profiles_Access_Levels_Zones_TerminalsRepository() { }

        public static IAccess_Profiles_Access_Levels_Zones_TerminalsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Second check under the lock, so threads racing past the first check
                        // create only one instance.
                        if (instance == null)
                            instance = new Access_Profiles_Access_Levels_Zones_TerminalsRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance without locking. Assigning null makes the next read
            // build a new one.
            set { instance = value; }
        }

        /// <summary>
        /// One row per detail of each access level linked to the profile, active or not, with the
        /// detail's zone or terminal and its schedule where set; by level name, then detail.
        /// </summary>
        public List<Access_Profiles_Access_Levels_Zones_Terminals> GetListAllForAccessProfile(string code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("code", code));

            List<JoinParameters> joinList = new List<JoinParameters>();
            // Inner joins down to the details: a profile with no levels, or a level with no
            // details, gives no rows at all.
            joinList.Add(new JoinParameters("Access_Profiles", "ACP_Code", "Access_Profile_Levels", "APL_ACP_Code", JoinParameters.JoinType.InnerJoin));
            joinList.Add(new JoinParameters("Access_Profile_Levels", "APL_ACS_Code", "Access Levels", "ACS_Code", JoinParameters.JoinType.InnerJoin));
            joinList.Add(new JoinParameters("Access Levels", "ACS_Code", "Access Level Details", "ALD_ACS_Code", JoinParameters.JoinType.InnerJoin));
            // Left joins keep a detail whose zone, terminal or schedule code is empty or has no
            // match; those columns come back null. A detail normally fills only some of the three.
            joinList.Add(new JoinParameters("Access Level Details", "ALD_ZON_Code", "Zones", "ZON_Code", JoinParameters.JoinType.LeftJoin));
            joinList.Add(new JoinParameters("Access Level Details", "ALD_TER_Code", "Terminals", "TER_Code", JoinParameters.JoinType.LeftJoin));
            joinList.Add(new JoinParameters("Access Level Details", "ALD_SCH_Code", "Schedules", "SCH_Code", JoinParameters.JoinType.LeftJoin));

            // The ORDER BY rides inside the where text. Sorting by level name keeps each level's
            // details together, in detail code order.
            string whereClause = "WHERE ACP_Code = @code ORDER BY ACS_Name, ALD_Code";
            var list = GetDataLayer.GetObjectListJoin<Access_Profiles_Access_Levels_Zones_TerminalsDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

            // Wrap turns the DTOs into business objects, and the cast takes its result as a list
            // of them.
            return (List<Access_Profiles_Access_Levels_Zones_Terminals>)list.Wrap();
        }
    }
}
