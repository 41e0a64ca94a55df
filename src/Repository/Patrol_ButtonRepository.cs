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
    /// Singleton repository for patrol buttons and their links to actions and locations.
    /// </summary>
    public sealed class Patrol_ButtonRepository : IPatrol_ButtonRepository
    {

        /// <summary>
        /// Volatile backing field for the double-checked Instance getter.
        /// </summary>
        private static volatile IPatrol_ButtonRepository instance;
        private static object syncRoot = new Object();
        private Patrol_ButtonRepository() { }
        public static IPatrol_ButtonRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Patrol_ButtonRepository();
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
        /// Existence is decided by loading the button by code through the business object.
        /// </summary>
        public bool CheckPatrol_ButtonCodeExists(string code)
        {
            return new Patrol_Button(code).HasData();
        }

        /// <summary>
        /// This function checks the Patrol_Button Name, if any other Patrol_Button already exists with the same name (which is not itself)
        /// </summary>
        /// <param name="code">Group Code of Patrol_Button to be ignored within check</param>
        /// <param name="name">Name of Patrol_Button to be chesked against DB</param>
        /// <returns>Returns boolean value determining if the name is unique</returns>
        public bool CheckPatrol_ButtonNameExists(string code, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // The button's name is held in PAB_Desc. Excluding its own code lets a button keep its
            // description on save.
            string sqlWhere = "WHERE PAB_Code <> @code AND PAB_Desc = @name";
            if (DataLayer.GetDataLayer.GetCount<Patrol_ButtonDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns a list of Patrol_Button filtered by type
        /// </summary>
        /// <param name="type">Type filter</param>
        /// <returns>List of Patrol_Button objects</returns>
        public List<Patrol_Button> GetListPatrol_ButtonForType(int type)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("type", type, DataParameter.ParamDirection.Input));

            // ORDER BY is appended to the where text because this GetObjectList call is given no
            // separate order argument.
            string sqlWhere = "WHERE PAB_Type = @type ORDER BY PAB_Desc ASC";
            var results = DataLayer.GetDataLayer.GetObjectList<Patrol_ButtonDTO>(null,null, sqlWhere, null, parameters.ToArray()).Wrap();
            return results;
        }

        /// <summary>
        /// This function returns a list of Patrol_Button linked to the input action key
        /// </summary>
        /// <param name="actionKey">Patrol Button Action id</param>
        /// <returns>List of Patrol_Button objects</returns>
        public List<Patrol_Button> GetListPatrol_ButtonLinkedToAction(int actionKey)
        {
            // Inner join, so only buttons with a row in Patrol_Link_Action2Button for the action
            // are returned. An action with no links gives an empty list.
            List<JoinParameters> joins = new List<JoinParameters>
            {
                new JoinParameters("Patrol_Button", "PAB_Code", "Patrol_Link_Action2Button", "PLA2B_PAB_Code", JoinParameters.JoinType.InnerJoin)
            };

            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", actionKey, DataParameter.ParamDirection.Input));

            string sqlWhere = "WHERE PLA2B_PBA_ID = @id ORDER BY PAB_Desc ASC";
            var results = DataLayer.GetDataLayer.GetObjectListJoin<Patrol_ButtonDTO>(null,null, sqlWhere, joins, null, parameters.ToArray()).Wrap();
            return results;
        }

        /// <summary>
        /// This function returns a list of Patrol_Button linked to the input location key
        /// </summary>
        /// <param name="locationKey">Patrol Location id</param>
        /// <returns>List of Patrol_Button objects</returns>
        public List<Patrol_Button> GetListPatrol_ButtonLinkedToLocation(int locationKey)
        {
            // Inner join on the location link table, so buttons not linked to this location never
            // appear.
            List<JoinParameters> joins = new List<JoinParameters>
            {
                new JoinParameters("Patrol_Button", "PAB_Code", "Patrol_Link_Location2Button", "PLL2B_PAB_Code", JoinParameters.JoinType.InnerJoin)
            };

            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", locationKey, DataParameter.ParamDirection.Input));

            string sqlWhere = "WHERE PLL2B_PAL_ID = @id ORDER BY PAB_Desc ASC";
            var results = DataLayer.GetDataLayer.GetObjectListJoin<Patrol_ButtonDTO>(null,null, sqlWhere, joins, null, parameters.ToArray()).Wrap();
            return results;
        }
    }
}
