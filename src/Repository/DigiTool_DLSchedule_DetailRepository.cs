/*
 * Maintains the rows that link a download schedule to stations: adding one link, deleting every
 * link of a schedule, and listing a schedule's links. Deleting by schedule and then calling Add
 * once per station is how these methods can rewrite a schedule's whole set. Access goes through
 * the same lazily built, replaceable singleton as the other repositories.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DigiTool_DLSchedule_DetailRepository : IDigiTool_DLSchedule_DetailRepository
    {
        private DigiTool_DLSchedule_DetailRepository() { }

        private static volatile IDigiTool_DLSchedule_DetailRepository instance;
        private static object syncRoot = new object();

        public static IDigiTool_DLSchedule_DetailRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DigiTool_DLSchedule_DetailRepository();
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
        /// Fills the two link columns on a new Business wrapper's data object and saves it as a new
        /// row.
        /// </summary>
        public void Add(int scheduleId, int stationId)
        {
            Business.DigiTool_DLSchedule_Detail dtoDetail = new Business.DigiTool_DLSchedule_Detail();
            dtoDetail.data.DLSD_DLS_ID = scheduleId;
            dtoDetail.data.DLSD_DIS_ID = stationId;
            dtoDetail.data.Save();
        }

        /// <summary>
        /// Removes every detail row for the schedule in one parameterised delete; a schedule with
        /// no rows is left as it was.
        /// </summary>
        public void DeleteByDigiTool_DLSchedule(int scheduleId)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("scheduleId", scheduleId));
            string condition = "WHERE DLSD_DLS_ID = @scheduleId";
            GetDataLayer.DeleteObject<DigiTool_DLSchedule_DetailDTO>(null, null, null, condition, null, parameters.ToArray());
        }

        /// <summary>
        /// No ORDER BY is given, so the links come back in whatever order the database returns
        /// them.
        /// </summary>
        public List<Business.DigiTool_DLSchedule_Detail> GetListDigiTool_DLSchedule_DetailByDigiTool_DLSchedule(int scheduleId)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("scheduleId", scheduleId));
            string condition = "WHERE DLSD_DLS_ID = @scheduleId";
            var dtos = GetDataLayer.GetObjectList<DigiTool_DLSchedule_DetailDTO>(null, null, condition, null, parameters.ToArray());
            return dtos.Wrap<Business.DigiTool_DLSchedule_Detail>();
        }
    }
}
