/*
 * Reads, writes and acts on links between fire groups and scheduled reports in
 * FireGroup_ScheduledReports, where FGSR_FGD_Id holds the group and FGSR_SCD_Id holds the
 * scheduled report. Reads pass a WHERE clause to DataLayer.GetObjectList and wrap the DTOs into
 * business objects. Writes run parameterised SQL. ActionFireGroupScheduledReports loads the links
 * for several groups through the shared Instance and queues each linked report once through
 * SchedulesQueuedRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class FireGroup_ScheduledReportsRepository : IFireGroup_ScheduledReportsRepository
    {
        private static volatile IFireGroup_ScheduledReportsRepository instance;
        private static object syncRoot = new Object();

        private FireGroup_ScheduledReportsRepository() { }

        /// <summary>
        /// Double-checked lazy creation, with a volatile field and syncRoot. The inner null test
        /// stops two threads that both saw null from each building an instance. The setter replaces
        /// the shared instance, and ActionFireGroupScheduledReports also calls through that
        /// instance.
        /// </summary>
        public static IFireGroup_ScheduledReportsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) instance = new FireGroup_ScheduledReportsRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public List<FireGroup_ScheduledReports> GetListFireGroup_ScheduledReports(int groupId)
        {
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("groupId", groupId, DataParameter.ParamDirection.Input));

            string temp = "WHERE FGSR_FGD_Id = @groupId";

            return (List<FireGroup_ScheduledReports>)DataLayer.GetDataLayer.GetObjectList<FireGroup_ScheduledReportsDTO>(null, null, temp, null, dataParams.ToArray()).Wrap();
        }

        public List<FireGroup_ScheduledReports> GetListAllFireGroup_ScheduledReports(IEnumerable<int> groupIds)
        {
            if (groupIds != null)
            {
                // The query runs only when at least one id is non-zero, but every id, zeros
                // included, goes into the IN list. A null or all-zero input returns an empty list
                // without a database call. For ids 3, 0, 7 the clause becomes IN(3,0,7).
                if (groupIds.Count(x => x != 0) > 0)
                {
                    var ids = string.Join(",", groupIds);

                    string temp = "WHERE FGSR_FGD_Id IN(" + ids + ") ORDER BY FGSR_FGD_Id ASC";

                    return (List<FireGroup_ScheduledReports>)DataLayer.GetDataLayer.GetObjectList<FireGroup_ScheduledReportsDTO>(null, null, temp, null).Wrap();
                }
            }
            return new List<FireGroup_ScheduledReports>();

        }

        public List<int> ActionFireGroupScheduledReports(DateTime date, List<int> fireGroups)
        {
            // FOR FIRE EVENT REPORTS
            List<int> alreadyDone = new List<int>();

            try
            {
                List<FireGroup_ScheduledReports> groupedList = Instance.GetListAllFireGroup_ScheduledReports(fireGroups);

                if (groupedList != null && groupedList.Count > 0)
                {
                    if (fireGroups != null && fireGroups.Count > 0)
                    {
                        foreach (int fireGroup in fireGroups)
                        {
                            // Takes this group's links from the one combined result instead of
                            // querying once per group.
                            var groupReports = groupedList.Select(x => x.data).Where(x => x.FGSR_FGD_Id == fireGroup).ToList();

                            if (groupReports != null && groupReports.Count > 0)
                            {
                                ScheduledReports rptduring = null;

                                foreach (FireGroup_ScheduledReportsDTO groupReport in groupReports)
                                {
                                    // A scheduled report linked to several groups is queued only
                                    // once per call. If groups 1 and 2 both link report 5, it is
                                    // queued while handling group 1 and skipped for group 2.
                                    if (!alreadyDone.Exists(x => x == groupReport.FGSR_SCD_Id))
                                    {
                                        rptduring = new ScheduledReports();
                                        rptduring.data.SCD_Id = groupReport.FGSR_SCD_Id;
                                        SchedulesQueuedRepository.Instance.ScheduleReportNow(rptduring);
                                        alreadyDone.Add(groupReport.FGSR_SCD_Id);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException carrying only the original
                // message text, and the ids queued so far are not returned.
                throw new ApplicationException("Error creating fire event report. " + ex.Message);
            }

            // The distinct scheduled report ids queued, in queuing order; empty when no group has
            // links.
            return alreadyDone;
        }

        public void DeleteFireGroup_ScheduledReports(int FGSR_Id)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("FGSR_Id", FGSR_Id, DataParameter.ParamDirection.Input));
            string query = "DELETE FROM FireGroup_ScheduledReports WHERE FGSR_Id = @FGSR_Id ";
            DataLayer.GetDataLayer.ExecuteRawQuery(query, dataParams.ToArray());
        }

        /// <summary>
        /// Adds one link; nothing here checks whether the same pair already exists.
        /// </summary>
        public void CreateRecord(int FGD_Id, int SCD_Id)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("FGD", FGD_Id, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("SCD", SCD_Id, DataParameter.ParamDirection.Input));

            string query = "INSERT INTO FireGroup_ScheduledReports (FGSR_FGD_Id ,FGSR_SCD_Id) " +
                "VALUES(@FGD, @SCD)";
            DataLayer.GetDataLayer.ExecuteRawQuery(query, dataParams.ToArray());
        }

        /// <summary>
        /// Removes every link of one group, unlike DeleteFireGroup_ScheduledReports, which removes
        /// a single link by its own FGSR_Id.
        /// </summary>
        public void DeleteAllForFireGroupID(int FGD_ID)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("ID", FGD_ID, DataParameter.ParamDirection.Input));
            string query = "DELETE FROM FireGroup_ScheduledReports WHERE FGSR_FGD_Id = @ID ";
            DataLayer.GetDataLayer.ExecuteRawQuery(query, dataParams.ToArray());
        }
    }
}
