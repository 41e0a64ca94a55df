/*
 * A single check for whether another download schedule already has a given description, run as a
 * parameterised count through the shared data layer behind a lazily built, replaceable singleton.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DigiTool_DLScheduleRepository : IDigiTool_DLScheduleRepository
    {
        private DigiTool_DLScheduleRepository() { }

        private static volatile IDigiTool_DLScheduleRepository instance;
        private static object syncRoot = new Object();

        public static IDigiTool_DLScheduleRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DigiTool_DLScheduleRepository();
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
        /// The schedule with the given id is left out of the count, so a schedule keeping its own
        /// description is not reported; any other match returns true.
        /// </summary>
        public Boolean CheckDigiTool_DLScheduleNameExists(int id, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("name", name));
            string condition = "WHERE DLS_ID <> @id AND DLS_Desc = @name";
            int count = GetDataLayer.GetCount<DigiTool_DLScheduleDTO>(null, condition, null, parameters.ToArray());
            if (count != 0) { return true; }
            return false;
        }
    }
}
