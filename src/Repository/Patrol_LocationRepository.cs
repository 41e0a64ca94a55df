using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for patrol locations and the routes they are placed on.
    /// </summary>
    public sealed class Patrol_LocationRepository : IPatrol_LocationRepository
    {
        private static volatile IPatrol_LocationRepository instance;
        private static object syncRoot = new Object();
        private Patrol_LocationRepository() { }
        public static IPatrol_LocationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Patrol_LocationRepository();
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
        /// True when another location, not the one with this id, already has the name (PAL_Desc).
        /// </summary>
        public bool CheckPatrol_LocationNameExists(int id, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            string sqlWhere = "WHERE PAL_ID <> @id AND PAL_Desc = @name";
            if (DataLayer.GetDataLayer.GetCount<Patrol_LocationDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every location, sorted by description.
        /// </summary>
        public List<Patrol_Location> GetListPatrol_LocationAll()
        {
            string sqlOrderBy = "ORDER BY PAL_Desc ASC";
            return DataLayer.GetDataLayer.GetObjectList<Patrol_LocationDTO>(null, null, sqlOrderBy).Wrap();
        }

        /// <summary>
        /// Inner join on the route link table, so only the route's locations come back, in the
        /// route's sequence order.
        /// </summary>
        public List<Patrol_Location> GetListPatrol_LocationLinkedToRoute(int routeKey)
        {
            List<JoinParameters> joins = new List<JoinParameters>
            {
                new JoinParameters("Patrol_Location", "PAL_ID", "Patrol_Link_Route2Location", "PLR2L_PAL_ID", JoinParameters.JoinType.InnerJoin)
            };

            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", routeKey, DataParameter.ParamDirection.Input));

            string sqlWhere = "WHERE PLR2L_PAR_ID = @id ORDER BY PLR2L_SequenceNum ASC";
            return DataLayer.GetDataLayer.GetObjectListJoin<Patrol_LocationDTO>(null, null, sqlWhere, joins, null, parameters.ToArray()).Wrap();
        }
    }
}
