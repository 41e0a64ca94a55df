/*
 * Declares FMS_Tasks access: SetTaskRequest returns an int for a task between two FMSServices
 * values, plus per-TerKey listing and an existence check.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IFMS_TasksRepository
    {
        int SetTaskRequest(FMSServices Target, FMSServices Source, string strTask, int TerKey, string strData, string UserName);
        List<FMS_Tasks> GetNewTerminalTasks(int TerKey);
        bool TaskExists(string strTask, int terKey);
    }
}
