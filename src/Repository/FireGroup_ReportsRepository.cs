/*
 * Answers whether a fire group report exists by counting FireGroup_Reports rows with a given
 * FGR_ID through the shared data layer. The repository is created on first use under a lock, and
 * the Instance setter can replace it.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The reports that fire groups output.
    /// </summary>
    public sealed class FireGroup_ReportsRepository : IFireGroup_ReportsRepository
    {
        private static volatile IFireGroup_ReportsRepository instance;
        private static object syncRoot = new Object();

        private FireGroup_ReportsRepository() { }

        public static IFireGroup_ReportsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new FireGroup_ReportsRepository();
                    }
                }

                return instance;
            }
            // Setting null makes the next get build a new repository.
            set { instance = value; }
        }

        /// <summary>
        /// True when a fire group report row with this id (FGR_ID) is stored.
        /// </summary>
        public bool CheckFireGroup_ReportsIDExists(int id)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("id", id));

            // Any count above zero gives true, so the answer is the same whether one row or
            // several rows share the id.
            return GetDataLayer.GetCount<FireGroup_ReportsDTO>(null, "WHERE FGR_ID = @id", null, searchArgs.ToArray()) > 0;
        }
    }
}
