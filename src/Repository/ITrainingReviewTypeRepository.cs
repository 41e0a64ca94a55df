/*
 * A review type name check keyed by an int code and a read of all review types.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingReviewTypeRepository
    {
        bool CheckTrainingReviewTypeNameExists(int code, string name);
        List<TrainingReviewType> GetListTrainingReviewTypeAll();
    }
}
