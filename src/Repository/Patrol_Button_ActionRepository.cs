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
    /// <summary>
    /// Singleton repository for patrol button actions, which are keyed by integer ID rather than by
    /// code.
    /// </summary>
    public sealed class Patrol_Button_ActionRepository : IPatrol_Button_ActionRepository
    {

        /// <summary>
        /// Volatile so the lock-free first check in Instance is sound.
        /// </summary>
        private static volatile IPatrol_Button_ActionRepository instance;
        private static object syncRoot = new Object();
        private Patrol_Button_ActionRepository() { }
        public static IPatrol_Button_ActionRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Patrol_Button_ActionRepository();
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
        /// This function checks the Patrol_Button_Action Name, if any other Patrol_Button_Action already exists with the same name (which is not itself)
        /// </summary>
        /// <param name="id">Id of Patrol_Button_Action to be ignored within check</param>
        /// <param name="name">Name of Patrol_Button_Action to be chesked against DB</param>
        /// <returns>Returns boolean value determining if the name is unique</returns>
        public bool CheckPatrol_Button_ActionNameExists(int id, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // Leaving out the action's own ID lets an action be saved under its unchanged
            // description. Any other action with the same PBA_Desc returns true.
            string sqlWhere = "WHERE PBA_ID <> @id AND PBA_Desc = @name";
            if (DataLayer.GetDataLayer.GetCount<Patrol_Button_ActionDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }
    }
}
