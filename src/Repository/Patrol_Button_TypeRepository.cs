/*
 * Reads every Patrol_Button_Type row through a single lazily created repository instance, ordered
 * by description, and returns them as business objects.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Patrol_Button_TypeRepository : IPatrol_Button_TypeRepository
    {

        /// <summary>
        /// Volatile so threads that skip the lock still see a fully built instance.
        /// </summary>
        private static volatile IPatrol_Button_TypeRepository instance;
        private static object syncRoot = new Object();
        private Patrol_Button_TypeRepository() { }
        public static IPatrol_Button_TypeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Rechecked under the lock so racing threads build only one instance.
                        if (instance == null)
                        {
                            instance = new Patrol_Button_TypeRepository();
                        }
                    }
                }

                return instance;
            }

            // Set replaces the instance without locking; setting null makes the next get build a
            // new one.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// This function gets a list of all Patrol_Button_Types
        /// </summary>
        /// <returns>List of Patrol_Button_Type objects</returns>
        public List<Patrol_Button_Type> GetListPatrol_Button_TypeAll()
        {
            string sqlOrderBy = "ORDER BY PBT_Desc ASC";
            // Only an ORDER BY is passed, so all rows come back sorted by PBT_Desc; Wrap converts
            // the DTOs into the returned list.
            var results = DataLayer.GetDataLayer.GetObjectList<Patrol_Button_TypeDTO>(null,null, sqlOrderBy).Wrap();
            return results;
        }
    }
}
