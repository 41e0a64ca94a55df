/*
 * Checks whether a patrol route name is already taken, through a lazily created shared instance
 * that callers may replace.
 */
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for patrol routes.
    /// </summary>
    public sealed class Patrol_RouteRepository : IPatrol_RouteRepository
    {
        private static volatile IPatrol_RouteRepository instance;
        private static object syncRoot = new Object();
        private Patrol_RouteRepository() { }
        public static IPatrol_RouteRepository Instance
        {
            get
            {
                // Once the instance exists it is returned without locking, and the check inside
                // the lock stops two racing threads from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Patrol_RouteRepository();
                        }
                    }
                }

                return instance;
            }

            // No lock is taken here, and the new value replaces the shared instance for every
            // later caller.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// True when another route, not the one with this id, already has the name (PAR_Desc).
        /// </summary>
        public bool CheckPatrol_RouteNameExists(int id, string name)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // Excluding the route's own id lets route 5 be saved again under its current name,
            // while a different route 7 with that name still counts as a clash.
            string sqlWhere = "WHERE PAR_ID <> @id AND PAR_Desc = @name";
            if (DataLayer.GetDataLayer.GetCount<Patrol_RouteDTO>(null, sqlWhere, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }
    }
}
