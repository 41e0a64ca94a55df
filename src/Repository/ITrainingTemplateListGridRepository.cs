/*
 * Three grid reads by template code: two narrow the result to one clock number, and one narrows it
 * further by an int newstarter value.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingTemplateListGridRepository
    {
        List<TrainingTemplateListGrid> GetListForTrainingTemplateCode(int code);
        List<TrainingTemplateListGrid> GetListForEmployeeTrainingTemplateCode(int code, int clockno);
        List<TrainingTemplateListGrid> GetListForEmployeeTrainingTemplateDetails(int code, int clockno, int newstarter);
    }
}
