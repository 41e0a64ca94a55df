using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for access control tasks (Fc_Tasks): badge adds (BA) and deletes (BD) queued for an employee's terminal group, numbered by badge (1 or 2); new tasks have status 'N' and handled ones 'O'
    /// </summary>
    public sealed class FCTasksRepository : IFCTasksRepository
    {
        private static volatile IFCTasksRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private FCTasksRepository() { }
        public static IFCTasksRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new FCTasksRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        private const char StatusNew = 'N';
        private const char StatusDone = 'O';

        /// <summary>
        /// When the badge or terminal group changes, the old badge is deleted from the old group
        /// and the new badge added to the new group; mode is the badge number.
        /// </summary>
        public void BadgeUpdate(int mode, string personType, int clockNo, string oldBadgeId, string newBadgeId, string oldTEGCode, string newTEGCode)
        {
            if (oldBadgeId == newBadgeId && oldTEGCode == newTEGCode)
                return;

            if (!string.IsNullOrWhiteSpace(oldBadgeId))
                AddTask("BD" + mode, personType, clockNo, oldBadgeId, oldTEGCode);

            if (!string.IsNullOrWhiteSpace(newBadgeId))
                AddTask("BA" + mode, personType, clockNo, newBadgeId, newTEGCode);
        }

        /// <summary>
        /// A leaver's badge is deleted from the terminal group.
        /// </summary>
        public void LeavingDateUpdated(string personType, int clockNo, string badgeId, string tegCode)
        {
            if (!string.IsNullOrWhiteSpace(badgeId))
                AddTask("BD1", personType, clockNo, badgeId, tegCode);
        }

        /// <summary>
        /// Access control gained adds the badge to the employee's terminal group; access control
        /// lost deletes it.
        /// </summary>
        public void AccessUpdate(string personType, int clockNo, string badgeId, bool accessControlBefore, bool accessControlAfter)
        {
            if (accessControlBefore == accessControlAfter || string.IsNullOrWhiteSpace(badgeId))
                return;

            Employees employee = EmployeesRepository.Instance.GetListUpdatedEmployees(clockNo);
            string tegCode = employee != null && employee.data != null ? employee.data.EMP_TEG_Code : null;

            AddTask(accessControlAfter ? "BA1" : "BD1", personType, clockNo, badgeId, tegCode);
        }

        /// <summary>
        /// Training decides access, so the employee's badge is sent to their terminal group again.
        /// </summary>
        public void AccessControlTraining(int clockNo)
        {
            Employees employee = EmployeesRepository.Instance.GetListUpdatedEmployees(clockNo);
            if (employee == null || employee.data == null || string.IsNullOrWhiteSpace(employee.data.EMP_Badge_Id))
                return;

            AddTask("BA1", ((int)PersonType.Employee).ToString(), clockNo, employee.data.EMP_Badge_Id, employee.data.EMP_TEG_Code);
        }

        /// <summary>
        /// Tasks not yet handled, oldest first.
        /// </summary>
        public List<FCTasks> GetListFc_tasksForUpdatedEmployees()
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("status", StatusNew));

            string whereClause = "WHERE FCT_Status = @status ORDER BY FCT_DateTimeUpdated, FCT_ID";
            var list = GetDataLayer.GetObjectList<FCTasksDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<FCTasks>)list.Wrap();
        }

        public void updateFc_tasksStatus(int fct_id)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("status", StatusDone));
            dataParameters.Add(new DataParameter("date", DateTime.Now));
            dataParameters.Add(new DataParameter("id", fct_id));

            string sql = "UPDATE Fc_Tasks SET FCT_Status = @status, FCT_DateTimeUpdated = @date WHERE FCT_ID = @id";

            GetDataLayer.ExecuteRawQuery(sql, dataParameters.ToArray());
        }

        private static void AddTask(string taskType, string personType, int clockNo, string badgeId, string tegCode)
        {
            FCTasksDTO task = new FCTasksDTO();
            task.FCT_Task_Type = taskType;
            task.FCT_Person_Type = personType;
            task.FCT_EMP_ClockNo = clockNo;
            task.FCT_Badge_ID = badgeId;
            task.FCT_TEG_Code = tegCode;
            task.FCT_Status = StatusNew;
            task.FCT_DateTimeUpdated = DateTime.Now;
            task.Save();
        }
    }
}
