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
    /// Repository layer for fire group members joined to their terminals
    /// </summary>
    public sealed class FireGroup_MembersTerminalsRepository : IFireGroup_MembersTerminalsRepository
    {
        private static volatile IFireGroup_MembersTerminalsRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private FireGroup_MembersTerminalsRepository() { }
        public static IFireGroup_MembersTerminalsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new FireGroup_MembersTerminalsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// The member terminals of the group.
        /// </summary>
        public List<FireGroup_MembersTerminals> GetListFireGroup_MembersTerminals(int ID)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", ID));

            return GetList("WHERE FGM_FGD_Id = @id ORDER BY TER_Code", dataParameters);
        }

        /// <summary>
        /// Every member terminal of every group that the terminal belongs to, the terminal's own
        /// rows included, so callers can pick the trigger rows and then the group's doors.
        /// </summary>
        public List<FireGroup_MembersTerminals> GetListFireGroup_GroupMembersTerminals(int TER_Key)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("terKey", TER_Key));

            return GetList("WHERE FGM_FGD_Id IN (SELECT FGM_FGD_Id FROM FireGroup_Members WHERE FGM_TER_Key = @terKey) ORDER BY FGM_FGD_Id, TER_Code", dataParameters);
        }

        /// <summary>
        /// The member terminals of the group whose make type is the one given.
        /// </summary>
        public List<FireGroup_MembersTerminals> GetListFireGroup_MembersAllTerminals(int ID, string Type)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", ID));
            dataParameters.Add(new DataParameter("type", Type));

            return GetList("WHERE FGM_FGD_Id = @id AND TER_Make_Type = @type ORDER BY TER_Code", dataParameters);
        }

        /// <summary>
        /// The first member terminal of the type in the group; a flag passed true requires the
        /// member to trigger doors or reports ('Y').
        /// </summary>
        public List<FireGroup_MembersTerminals> GetTopFireGroup_MembersTerminalbyType(int ID, string Type, bool TriggerDoors, bool TriggerReports)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", ID));
            dataParameters.Add(new DataParameter("type", Type));

            string whereClause = "WHERE FGM_FGD_Id = @id AND TER_Make_Type = @type";
            if (TriggerDoors)
                whereClause += " AND FGM_Trigger_Doors = 'Y'";
            if (TriggerReports)
                whereClause += " AND FGM_Trigger_Reports = 'Y'";

            return GetList(whereClause + " ORDER BY TER_Code", dataParameters).Take(1).ToList();
        }

        /// <summary>
        /// In a group that mixes terminal types every member counts, so the type is not used
        /// to filter.
        /// </summary>
        public List<FireGroup_MembersTerminals> GetListFireGroup_MembersAllTerminalsForMixedFireGroup(int ID, string Type)
        {
            return GetListFireGroup_MembersTerminals(ID);
        }

        private static List<FireGroup_MembersTerminals> GetList(string whereClause, List<DataParameter> dataParameters)
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            joinList.Add(new JoinParameters(
                    "FireGroup_Members",
                    "FGM_TER_Key",
                    "Terminals",
                    "TER_Key",
                    JoinParameters.JoinType.InnerJoin));

            var list = GetDataLayer.GetObjectListJoin<FireGroup_MembersTerminalsDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

            return (List<FireGroup_MembersTerminals>)list.Wrap();
        }
    }
}
