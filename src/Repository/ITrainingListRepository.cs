/*
 * Training list reads for all records, for a company code string, or for the user, and that last
 * call takes no user argument.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingListRepository
    {
        bool CheckTrainingListNameExists(int code, string name);
        List<TrainingList> GetListAllTrainingList();
        List<TrainingList> GetListTrainingForCompany(string code);
        List<TrainingList> GetListTrainingForUser();
    }
}
