/*
 * A training result name check by code and a read of every result.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingResultRepository
    {
        bool CheckTrainingResultNameExists(int code, string name);
        List<TrainingResult> GetListAllTrainingResults();
    }
}
