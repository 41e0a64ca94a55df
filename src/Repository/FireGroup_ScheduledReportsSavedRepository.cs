/*
 * Reads fire group report links joined with scheduled report and saved report details. It runs raw
 * SQL through GetObjectListFromSQL with the group id as a parameter and wraps the rows into
 * business objects. Both methods turn any failure into an ApplicationException carrying the
 * original message. The single instance is created lazily under a lock and can be replaced through
 * the Instance setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class FireGroup_ScheduledReportsSavedRepository : IFireGroup_ScheduledReportsSavedRepository
    {
        private static volatile IFireGroup_ScheduledReportsSavedRepository instance;
        private static object syncRoot = new Object();

        private FireGroup_ScheduledReportsSavedRepository() { }

        /// <summary>
        /// Double-checked creation: the inner null test stops two threads that both passed the
        /// outer test from each creating an instance.
        /// </summary>
        public static IFireGroup_ScheduledReportsSavedRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) instance = new FireGroup_ScheduledReportsSavedRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }
        public List<FireGroup_ScheduledReportsSaved> GetListFireGroup_ScheduledReportsSaved(int ID)
        {
            try
            {
                List<DataParameter> dataParams = new List<DataParameter>();

                dataParams.Add(new DataParameter("ID", ID, DataParameter.ParamDirection.Input));

                // The inner joins keep only scheduled reports that this group links to and that
                // have a matching saved report row, so a group with no links yields an empty list.
                string query = "Select FGSR_Id, FGSR_FGD_Id, FGSR_SCD_Id, SCD_Id, SCD_Email, SCD_Print, SCD_File, SCD_Time, SCD_To, SCD_FileType, SCD_Filename, SCD_Printer, SRP_Id, SRP_Description, SRP_Reportname from [FireGroup_ScheduledReports] JOIN [Scheduled Reports] ON FGSR_SCD_Id = SCD_Id JOIN [Saved Report Id] on SCD_SRP_Id = SRP_Id Where FGSR_FGD_Id = @ID ORDER BY FGSR_FGD_Id";

                return (List<FireGroup_ScheduledReportsSaved>)DataLayer.GetDataLayer.GetObjectListFromSQL<FireGroup_ScheduledReportsSavedDTO>(null, query, null, dataParams.ToArray()).Wrap();

            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error creating Fire Group Reports List. " + ex.Message);
            }
        }

        public List<FireGroup_ScheduledReportsSaved> GetListAllFireGroup_ScheduledReportsSaved(int ID)
        {
            try
            {
                List<DataParameter> dataParams = new List<DataParameter>();

                dataParams.Add(new DataParameter("ID", ID, DataParameter.ParamDirection.Input));

                // TAKES ALL THE SAVED REPORTS AND IDENTIFIES IF THE FIRE GROUP CONTAINS THE SCHEDULED REPORT IF IT DOES IT IS CHECKED
                string query = "Select FGSR_Id, FGSR_FGD_Id, FGSR_SCD_Id, SCD_Id, SCD_Email, SCD_Print,SCD_File, SCD_Time, SCD_To, SCD_FileType, SCD_Filename, SCD_Printer, SRP_Id, SRP_Description, SRP_Reportname FROM [Scheduled Reports] FULL OUTER JOIN (Select FGSR_Id, FGSR_FGD_Id, FGSR_SCD_Id FROM FireGroup_ScheduledReports WHERE FGSR_FGD_Id = @ID) FGSR ON FGSR_SCD_Id = SCD_Id JOIN [Saved Report Id] on SCD_SRP_Id = SRP_Id";

                // The group filter sits inside the subquery, so the outer join keeps scheduled
                // reports not linked to this group, with their FGSR columns null. The final inner
                // join on SCD_SRP_Id drops rows without a scheduled report. The result is every
                // scheduled report that has a saved report, with FGSR_Id set only where this group
                // links it.
                return (List<FireGroup_ScheduledReportsSaved>)DataLayer.GetDataLayer.GetObjectListFromSQL<FireGroup_ScheduledReportsSavedDTO>(null, query, null, dataParams.ToArray()).Wrap();

            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error creating Fire Group Reports List. " + ex.Message);
            }
        }



    }
}
