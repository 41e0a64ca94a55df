/*
 * Reads and deletes the rows that link download schedules to terminals, keyed by schedule id
 * (DLT_FK_ID) or terminal code, through a singleton instance that callers may replace. Deleting a
 * schedule's links here is separate from deleting the schedule itself in DownloadTimesRepository.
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
    /// The terminals of each download schedule.
    /// </summary>
    public sealed class DownloadTimes_DetailRepository : IDownloadTimes_DetailRepository
    {
        /// <summary>
        /// This is volatile because the getter reads it outside the lock. The setter replaces it
        /// without taking the lock.
        /// </summary>
        private static volatile IDownloadTimes_DetailRepository instance;
        private static object syncRoot = new Object();

        private DownloadTimes_DetailRepository() { }

        public static IDownloadTimes_DetailRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DownloadTimes_DetailRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The terminals of one schedule, by terminal code.
        /// </summary>
        public List<DownloadTimes_Detail> GetListDownloadTimes_DetailByDLT_FK_Id(int DLT_FK_Id)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", DLT_FK_Id));

            // The ORDER BY sits inside the string passed as the where clause, so the rows come
            // back sorted by terminal code.
            var list = GetDataLayer.GetObjectList<DownloadTimes_DetailDTO>(null, null, "WHERE DLT_FK_ID = @id ORDER BY DLD_TER_Code", null, dataParameters.ToArray());

            return (List<DownloadTimes_Detail>)list.Wrap();
        }

        /// <summary>
        /// The schedule links of one terminal, by schedule id.
        /// </summary>
        public List<DownloadTimes_Detail> GetListDownloadTimes_DetailByTER_Code(string TER_Code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("code", TER_Code));

            // Ordering by schedule id lists a terminal's schedules in id order.
            var list = GetDataLayer.GetObjectList<DownloadTimes_DetailDTO>(null, null, "WHERE DLD_TER_Code = @code ORDER BY DLT_FK_ID", null, dataParameters.ToArray());

            return (List<DownloadTimes_Detail>)list.Wrap();
        }

        public void DeleteDownloadTimes_DetailByDLT_FK_Id(int DLT_FK_Id)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", DLT_FK_Id));

            // Only the link rows go. The schedule row stays until
            // DownloadTimesRepository.DeleteDownloadTimesByDLT_Id is called for the same id.
            GetDataLayer.ExecuteRawQuery("DELETE FROM DownloadTimes_Detail WHERE DLT_FK_ID = @id", dataParameters.ToArray());
        }
    }
}
