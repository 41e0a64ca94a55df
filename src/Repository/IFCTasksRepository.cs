/*
 * Declares calls that record FCTasks for badge changes, leaving-date updates, access changes and
 * access control training, plus a list for updated employees and a status update by fct_id.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IFCTasksRepository 
    {
        /// <summary>
        /// Carries both old and new badge id and TEG code, with an int mode, so one call describes
        /// the whole change.
        /// </summary>
        void BadgeUpdate(int mode, string personType, int clockNo, string oldBadgeId, string newBadgeId, string oldTEGCode, string newTEGCode);
        void LeavingDateUpdated(string personType, int clockNo, string badgeId, string tegCode);
        void AccessUpdate(string personType, int clockNo, string badgeId, bool accessControlBefore, bool accessControlAfter);
        void AccessControlTraining(int clockNo);
        List<FCTasks> GetListFc_tasksForUpdatedEmployees();
        void updateFc_tasksStatus(int fct_id);
    }
}
