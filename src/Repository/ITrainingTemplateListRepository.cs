/*
 * Template list rows read by template code, plus two void bulk changes keyed by template or
 * sub-training int codes.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingTemplateListRepository
    {
        void ClearTrainingTemplateListAccessControlByTrainingTemplate(int code);
        void DeleteTrainingTemplateListBySubTraining(int code);
        List<TrainingTemplateList> GetListTrainingTemplateListByTrainingTemplate(int code);
    }
}
