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
    /// Singleton repository for the ordered link rows between patrol routes and locations.
    /// </summary>
    public sealed class Patrol_Link_Route2LocationRepository : IPatrol_Link_Route2LocationRepository
    {

        /// <summary>
        /// Volatile backing field for the double-checked Instance getter.
        /// </summary>
        private static volatile IPatrol_Link_Route2LocationRepository instance;
        private static object syncRoot = new Object();
        private Patrol_Link_Route2LocationRepository() { }
        public static IPatrol_Link_Route2LocationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Patrol_Link_Route2LocationRepository();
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
        /// This function adds a link between a Patrol Route and Patrol Location
        /// </summary>
        /// <param name="patrolRouteId">Patrol route Id</param>
        /// <param name="patrolButtonId">Patrol location Id</param>
        /// <param name="sequence">Sequence number of the location within the route</param>
        public void Add(int patrolRouteId, int patrolButtonId, int sequence)
        {
            var patrolLinkLocation2RouteDO = new Patrol_Link_Route2Location();
            patrolLinkLocation2RouteDO.data.PLR2L_PAR_ID = patrolRouteId;
            patrolLinkLocation2RouteDO.data.PLR2L_PAL_ID = patrolButtonId;
            patrolLinkLocation2RouteDO.data.PLR2L_SequenceNum = sequence;
            patrolLinkLocation2RouteDO.data.Save();
        }

        /// <summary>
        /// This function deletes associations between a Patrol Route and Patrol Locations
        /// </summary>
        /// <param name="id">Patrol route Id</param>
        public void DeleteByRoute(int id)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            string sqlWhere = "WHERE PLR2L_PAR_ID = @id";
            DataLayer.GetDataLayer.DeleteObject<Patrol_Link_Route2LocationDTO>(null, null, null, sqlWhere, null, parameters.ToArray());
        }
    }
}
