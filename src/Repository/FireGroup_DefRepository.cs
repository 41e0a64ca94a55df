/*
 * Reads and updates fire evacuation group definitions in the FireGroup_Def table through one
 * shared, lazily created instance. Each query goes to the shared data layer with named parameters.
 * All and ListFireGroupTerminalActive load rows and wrap them as business objects, the Check
 * methods count matching rows, and UpdateFireGroupActiveFlag writes the trigger flag and its date.
 * Checks about terminals reach FireGroup_Members, either joined to Terminals through TerminalJoin
 * or matched by a subquery on the terminal key.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for fire evacuation group definitions
    /// </summary>
    public sealed class FireGroup_DefRepository : IFireGroup_DefRepository
    {
        /// <summary>
        /// Volatile, so a thread that reads a non-null value outside the lock also sees a fully
        /// built object.
        /// </summary>
        private static volatile IFireGroup_DefRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private FireGroup_DefRepository() { }
        public static IFireGroup_DefRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check inside the lock is needed because two threads can both
                        // pass the first one; only the first to take the lock creates the
                        // instance.
                        if (instance == null)
                            instance = new FireGroup_DefRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every caller; assigning null makes the next get
            // build a new repository.
            set { instance = value; }
        }
        #endregion

        public List<FireGroup_Def> All()
        {
            string orderClause = "ORDER BY FGD_Name ASC";

            // No filter and no parameters, so every group comes back, sorted by the text passed in
            // the third argument.
            var list = GetDataLayer.GetObjectList<FireGroup_DefDTO>(null, null, orderClause, null);

            return (List<FireGroup_Def>)list.Wrap();
        }

        /// <summary>
        /// Sets the group's trigger flag ('Y' when the alarm starts, 'N' when it stops) and the
        /// date it changed.
        /// </summary>
        public void UpdateFireGroupActiveFlag(char activeFlag, DateTime date, int fireGroupId)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("activeFlag", activeFlag));
            dataParameters.Add(new DataParameter("date", date));
            dataParameters.Add(new DataParameter("id", fireGroupId));

            // An id with no row matches nothing, so no group changes.
            string sql = "UPDATE FireGroup_Def SET FGD_Trigger_Active = @activeFlag, FGD_Trigger_Date = @date WHERE FGD_ID = @id";

            GetDataLayer.ExecuteRawQuery(sql, dataParameters.ToArray());
        }

        /// <summary>
        /// True when another group, not the one with this id, already has the name.
        /// </summary>
        public bool CheckFireGroupNameExists(int id, string name)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("id", id));
            searchArgs.Add(new DataParameter("name", name));

            // Leaving out the group's own id lets a group keep its current name: saving group 5
            // under its own name counts only other rows, giving false.
            string whereClause = "WHERE FGD_ID <> @id AND FGD_Name = @name";

            return GetDataLayer.GetCount<FireGroup_DefDTO>(null, whereClause, null, searchArgs.ToArray()) > 0;
        }

        /// <summary>
        /// True when the group holds a terminal of another make type than the one given.
        /// </summary>
        public bool CheckFireGroupTerminalTypes(int id, string type)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("id", id));
            searchArgs.Add(new DataParameter("type", type));

            // ISNULL turns a missing make type into '', so a member terminal with no type differs
            // from any non-empty type. Members typed 'A', 'A' and null, checked against 'A', give
            // a count of 1, so the result is true.
            string whereClause = "WHERE FGM_FGD_Id = @id AND ISNULL(TER_Make_Type, '') <> @type";

            // The inner join drops members whose terminal key has no Terminals row, so those
            // members never count.
            return GetDataLayer.GetCountJoin<FireGroup_MembersDTO>(null, TerminalJoin(), whereClause, null, null, searchArgs.ToArray()) > 0;
        }

        public bool CheckFireGroupTerminalActive(int TER_Key)
        {
            // True when at least one group holding the terminal has its trigger flag set.
            return ListFireGroupTerminalActive(TER_Key).Count > 0;
        }

        /// <summary>
        /// Groups with the terminal as a member whose trigger flag is active ('Y').
        /// </summary>
        public List<FireGroup_Def> ListFireGroupTerminalActive(int TER_Key)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("terKey", TER_Key));

            // This text carries its own ORDER BY and goes in the same argument position as the
            // order clause in All. The IN subquery yields each group once, even if the terminal is
            // listed in it more than once.
            string whereClause = "WHERE FGD_Trigger_Active = 'Y' AND FGD_ID IN " +
                "(SELECT FGM_FGD_Id FROM FireGroup_Members WHERE FGM_TER_Key = @terKey) ORDER BY FGD_Name";
            var list = GetDataLayer.GetObjectList<FireGroup_DefDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<FireGroup_Def>)list.Wrap();
        }

        /// <summary>
        /// Links members to terminals by FGM_TER_Key = TER_Key as an inner join, and builds a new
        /// list on each call.
        /// </summary>
        private static List<JoinParameters> TerminalJoin()
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            joinList.Add(new JoinParameters(
                    "FireGroup_Members",
                    "FGM_TER_Key",
                    "Terminals",
                    "TER_Key",
                    JoinParameters.JoinType.InnerJoin));
            return joinList;
        }
    }
}
