/*
 * Keeps the links between a Patrol Location, by integer id, and Patrol Buttons, by string code,
 * through one lazily built shared instance. Add writes one link row per call and DeleteByLocation
 * clears all of a location's links in one parameterised delete.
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
    public sealed class Patrol_Link_Location2ButtonRepository : IPatrol_Link_Location2ButtonRepository
    {

        /// <summary>
        /// Volatile so a thread reading it outside the lock sees the instance only once fully
        /// constructed.
        /// </summary>
        private static volatile IPatrol_Link_Location2ButtonRepository instance;
        private static object syncRoot = new Object();
        private Patrol_Link_Location2ButtonRepository() { }
        public static IPatrol_Link_Location2ButtonRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Patrol_Link_Location2ButtonRepository();
                        }
                    }
                }

                return instance;
            }

            // Set swaps the instance without locking, so a replacement takes effect for later
            // gets; null makes the next get build a new one.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// This function adds a link between a Patrol Location and Patrol Button
        /// </summary>
        /// <param name="patrolLocationId">Patrol location Id</param>
        /// <param name="patrolButtonCode">Patrol button code id</param>
        public void Add(int patrolLocationId, string patrolButtonCode)
        {
            var patrolLinkLocation2ButtonDO = new Patrol_Link_Location2Button();
            patrolLinkLocation2ButtonDO.data.PLL2B_PAL_ID = patrolLocationId;
            // Neither value is checked here, so any location id and button code reach Save as
            // given.
            patrolLinkLocation2ButtonDO.data.PLL2B_PAB_Code = patrolButtonCode;
            patrolLinkLocation2ButtonDO.data.Save();
        }

        /// <summary>
        /// This function deletes associations between a Patrol Location and Patrol Buttons
        /// </summary>
        /// <param name="id">Patrol location Id</param>
        public void DeleteByLocation(int id)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            // Filters on location id alone, removing every button link of that location; with no
            // links, no row changes.
            string sqlWhere = "WHERE PLL2B_PAL_ID = @id";
            DataLayer.GetDataLayer.DeleteObject<Patrol_Link_Location2ButtonDTO>(null, null, null, sqlWhere, null, parameters.ToArray());
        }
    }
}
