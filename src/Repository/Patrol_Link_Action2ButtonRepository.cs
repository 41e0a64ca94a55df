/*
 * Stores and removes rows linking a Patrol Button action, by integer id, to a Patrol Button, by
 * string code, through one shared repository instance. Add saves one link per call, while
 * DeleteByAction removes every link for an action id in a single parameterised delete.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Patrol_Link_Action2ButtonRepository : IPatrol_Link_Action2ButtonRepository
    {

        private static volatile IPatrol_Link_Action2ButtonRepository instance;
        private static object syncRoot = new Object();
        private Patrol_Link_Action2ButtonRepository() { }
        public static IPatrol_Link_Action2ButtonRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Rechecked under the lock so waiting threads build no second instance.
                        if (instance == null)
                        {
                            instance = new Patrol_Link_Action2ButtonRepository();
                        }
                    }
                }

                return instance;
            }

            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// This function adds a link between a Patrol Button action and Patrol Button
        /// </summary>
        /// <param name="patrolButtonActionId">Patrol button action Id</param>
        /// <param name="patrolButtonCode">Patrol button code id</param>
        public void Add(int patrolButtonActionId, string patrolButtonCode)
        {
            // No lookup precedes the save, so a repeated action and code pair is handed straight
            // to Save.
            var patrolLinkAction2ButtonDO = new Patrol_Link_Action2Button();
            patrolLinkAction2ButtonDO.data.PLA2B_PBA_ID = patrolButtonActionId;
            patrolLinkAction2ButtonDO.data.PLA2B_PAB_Code = patrolButtonCode;
            patrolLinkAction2ButtonDO.data.Save();
        }

        /// <summary>
        /// This function deletes associations between a Patrol Button action
        /// </summary>
        /// <param name="id">Patrol button action Id</param>
        public void DeleteByAction(int id)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            // Matches the action id alone, so all of that action's button links go; the id is
            // bound as @id, not spliced into the SQL.
            string sqlWhere = "WHERE PLA2B_PBA_ID = @id";
            // The call's result is discarded, so callers cannot tell how many rows were removed.
            DataLayer.GetDataLayer.DeleteObject<Patrol_Link_Action2ButtonDTO>(null,null, null, sqlWhere, null, parameters.ToArray());
        }
    }
}
