/*
 * Lists a fire group's reports together with the data of their saved reports. It joins
 * FireGroup_Reports to the saved report table through the shared data layer and filters the rows
 * to one group. The single instance is built on first use under a lock, and the Instance setter
 * can replace it.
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
    /// The reports of a fire group with the descriptions of their saved reports.
    /// </summary>
    public sealed class FireGroup_ReportsSavedRepository : IFireGroup_ReportsSavedRepository
    {
        private static volatile IFireGroup_ReportsSavedRepository instance;
        private static object syncRoot = new Object();

        private FireGroup_ReportsSavedRepository() { }

        public static IFireGroup_ReportsSavedRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The repeated null check inside the lock keeps two threads that both
                        // passed the first check from creating two instances.
                        if (instance == null)
                            instance = new FireGroup_ReportsSavedRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The group's reports whose saved report exists, each with that report's description.
        /// </summary>
        public List<FireGroup_ReportsSaved> GetListFireGroup_ReportsSaved(int ID)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", ID));

            List<JoinParameters> joinList = new List<JoinParameters>();
            // Inner join on FGR_SRP_Id = SRP_Id, so a report whose saved report id has no matching
            // row is left out of the result.
            joinList.Add(new JoinParameters("FireGroup_Reports", "FGR_SRP_Id", "Saved Report Id", "SRP_Id", JoinParameters.JoinType.InnerJoin));

            // Keeps only the group's reports, sorted by FGR_ID in ascending order.
            var list = GetDataLayer.GetObjectListJoin<FireGroup_ReportsSavedDTO>(null, null, "WHERE FGR_FGD_Id = @id ORDER BY FGR_ID", joinList, null, dataParameters.ToArray());

            return (List<FireGroup_ReportsSaved>)list.Wrap();
        }
    }
}
