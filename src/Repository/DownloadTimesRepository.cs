using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Download schedules (times of day per day and download type).
    /// </summary>
    public sealed class DownloadTimesRepository : IDownloadTimesRepository
    {
        private static volatile IDownloadTimesRepository instance;
        private static object syncRoot = new Object();

        private DownloadTimesRepository() { }

        public static IDownloadTimesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DownloadTimesRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The schedules of the given download types, by day and time; no types, no schedules.
        /// </summary>
        public List<DownloadTimes> GetListDownloadTimesByDownloadTypeList(List<Char> codes)
        {
            if (codes == null || codes.Count == 0)
                return new List<DownloadTimes>();

            List<DataParameter> dataParameters = new List<DataParameter>();
            List<string> names = new List<string>();
            for (int i = 0; i < codes.Count; i++)
            {
                dataParameters.Add(new DataParameter("type" + i, codes[i].ToString()));
                names.Add("@type" + i);
            }

            string whereClause = "WHERE dlt_type IN (" + string.Join(", ", names) + ") ORDER BY dlt_day, dlt_time";
            var list = GetDataLayer.GetObjectList<DownloadTimesDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<DownloadTimes>)list.Wrap();
        }

        /// <summary>
        /// Removes the schedule; its detail rows are removed by DownloadTimes_DetailRepository.
        /// </summary>
        public void DeleteDownloadTimesByDLT_Id(int DLT_Id)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", DLT_Id));

            GetDataLayer.ExecuteRawQuery("DELETE FROM DownloadTimes WHERE dlt_id = @id", dataParameters.ToArray());
        }

        /// <summary>
        /// True when another schedule, not the one with this id, already has the description.
        /// </summary>
        public bool CheckDownloadDescriptionExists(int id, string description)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("id", id));
            searchArgs.Add(new DataParameter("description", description));

            string whereClause = "WHERE dlt_id <> @id AND DLD_Group_Description = @description";

            return GetDataLayer.GetCount<DownloadTimesDTO>(null, whereClause, null, searchArgs.ToArray()) > 0;
        }

        /// <summary>
        /// True when another schedule, not the one with this id, downloads on the same day at the
        /// same hour and minute.
        /// </summary>
        public bool CheckDownloadTimeExists(int id, DateTime time, string day)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("id", id));
            searchArgs.Add(new DataParameter("time", time));
            searchArgs.Add(new DataParameter("day", day));

            string whereClause = "WHERE dlt_id <> @id AND dlt_day = @day AND DATEPART(hour, dlt_time) = DATEPART(hour, @time) " +
                "AND DATEPART(minute, dlt_time) = DATEPART(minute, @time)";

            return GetDataLayer.GetCount<DownloadTimesDTO>(null, whereClause, null, searchArgs.ToArray()) > 0;
        }
    }
}
