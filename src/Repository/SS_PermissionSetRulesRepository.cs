/*
 * Reads and deletes the rules that belong to a self-service permission set, keyed by SPR_SPS_Id,
 * and lists all rules. Exists builds on the per-set read: it loads every rule of the set and then
 * looks for a flag in memory.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SS_PermissionSetRulesRepository : ISS_PermissionSetRulesRepository
    {
        #region Singleton

        static object syncRoot = new object();
        private static volatile ISS_PermissionSetRulesRepository instance;

        SS_PermissionSetRulesRepository()
        {
        }

        /// <summary>
        /// Double-checked lock as in the other repositories. Assigning through the setter replaces
        /// the shared instance.
        /// </summary>
        public static ISS_PermissionSetRulesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SS_PermissionSetRulesRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        #endregion

        /// <summary>
        /// Returns all rules linked to the set through SPR_SPS_Id, wrapped as business objects.
        /// </summary>
        public List<SS_PermissionSetRules> GetListRulesForPermissionSet(int permissionSetId)
        {
            List<DataParameter> paramList = new List<DataParameter>();
            paramList.Add(new DataParameter("permissionSetId", permissionSetId, DataParameter.ParamDirection.Input));
            string strWhere = "WHERE SPR_SPS_Id = @permissionSetId";

            return DataLayer
                    .GetDataLayer
                    .GetObjectList<SS_PermissionSetRulesDTO>(null, null, strWhere, null, paramList.ToArray())
                    .Wrap()
                    ;
        }

        /// <summary>
        /// Removes all of the set's rules in one raw DELETE. A set with no rules simply deletes
        /// zero rows.
        /// </summary>
        public void DeleteAllForPermissionSet(int permissionSetId)
        {
            List<DataParameter> paramList = new List<DataParameter>();
            paramList.Add(new DataParameter("permissionSetId", permissionSetId, DataParameter.ParamDirection.Input));
            string strWhere = "DELETE FROM SS_PermissionSetRules WHERE SPR_SPS_Id = @permissionSetId";

            DataLayer
                    .GetDataLayer
                    .ExecuteRawQuery(strWhere, paramList.ToArray());
        }

        public List<SS_PermissionSetRules> GetListSSPermissionSet()
        {
            // Orders the rules by their permission set id.
            string otFilter = "ORDER BY SPR_SPS_Id ASC";

            return DataLayer
                 .GetDataLayer
                 .GetObjectList<SS_PermissionSetRulesDTO>(null, null, otFilter)
                 .Wrap()
                 ;
        }

        /// <summary>
        /// A null or empty rule list gives false. Otherwise SPR_Flag must equal the flag exactly
        /// under case-sensitive string equality, so a flag of "ab" does not match a stored "AB".
        /// </summary>
        public bool Exists(int permissionSetId, string flag)
        {
            var items = GetListRulesForPermissionSet(permissionSetId);
            if (items == null || items.Count == 0)
                return false;

            return items.Find(x => x.data.SPR_Flag == flag) != null;
        }
    }
}
