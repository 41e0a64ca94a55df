/*
 * Declares FireGroup_ScheduledReports access: lists for one group or a set of ids, a date-driven
 * action returning int ids, a create linking FGD_Id to SCD_Id, and a delete by FGD_ID.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;


namespace iTimeBusinessLayer.Repository
{
    public interface IFireGroup_ScheduledReportsRepository
    {
        List<FireGroup_ScheduledReports> GetListFireGroup_ScheduledReports(int group);
        List<FireGroup_ScheduledReports> GetListAllFireGroup_ScheduledReports(IEnumerable<int> groupIds);
        List<int> ActionFireGroupScheduledReports(DateTime date, List<int> fireGroups);
        void CreateRecord(int FGD_Id, int SCD_Id);
        void DeleteAllForFireGroupID(int FGD_ID);
    }
}
