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
    /// Repository layer for task requests sent between services and terminals; a request is new (status 'N') until the target marks it done ('O') or waiting ('W')
    /// </summary>
    public sealed class FMS_TasksRepository : IFMS_TasksRepository
    {
        private static volatile IFMS_TasksRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private FMS_TasksRepository() { }
        public static IFMS_TasksRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new FMS_TasksRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        private const char StatusNew = 'N';

        /// <summary>
        /// Queues a new task for the terminal and returns its id.
        /// </summary>
        public int SetTaskRequest(FMSServices Target, FMSServices Source, string strTask, int TerKey, string strData, string UserName)
        {
            FMS_TasksDTO task = new FMS_TasksDTO();
            // The id is not numbered by the table, so the next free one is taken.
            task.FMS_Task_ID = GetDataLayer.GetUsingRawQuery<int>("SELECT ISNULL(MAX(FMS_Task_ID), 0) + 1 FROM FMS_Tasks").FirstOrDefault();
            task.FMS_Target = Target.ToString();
            task.FMS_Source = Source.ToString();
            task.FMS_Task = strTask;
            task.FMS_TER_Key = TerKey;
            task.FMS_Data = strData;
            task.FMS_Status = StatusNew;
            task.FMS_DateSet = DateTime.Now;
            task.FMS_USR_Name = UserName;
            task.Save();

            return task.FMS_Task_ID;
        }

        /// <summary>
        /// The terminal's tasks not yet handled, oldest first.
        /// </summary>
        public List<FMS_Tasks> GetNewTerminalTasks(int TerKey)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("terKey", TerKey));
            dataParameters.Add(new DataParameter("status", StatusNew));

            string whereClause = "WHERE FMS_TER_Key = @terKey AND FMS_Status = @status ORDER BY FMS_DateSet, FMS_Task_ID";
            var list = GetDataLayer.GetObjectList<FMS_TasksDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<FMS_Tasks>)list.Wrap();
        }

        /// <summary>
        /// True when the task is already queued, not yet handled, for the terminal.
        /// </summary>
        public bool TaskExists(string strTask, int terKey)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("task", strTask));
            dataParameters.Add(new DataParameter("terKey", terKey));
            dataParameters.Add(new DataParameter("status", StatusNew));

            string whereClause = "WHERE FMS_Task = @task AND FMS_TER_Key = @terKey AND FMS_Status = @status";

            return GetDataLayer.GetCount<FMS_TasksDTO>(null, whereClause, null, dataParameters.ToArray()) > 0;
        }
    }
}
