/*
 * Training course priority reads, for all records or by int code, plus a name check. The by-code
 * lookup returns a list, not one record.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingCoursePriorityRepository
    {
        bool CheckTrainingCoursePriorityNameExists(int code, string name);
        List<TrainingCoursePriority> GetListTrainingCoursePriorityAll();
        List<TrainingCoursePriority> GetTrainingCoursePriorityByCode(int code);
    }
}
