/*
 * Training template name checks and DuplicateTrainingTemplateWithChildren, which takes a source
 * code and a new name and returns an int. It also covers reads by access-control value or company
 * code and an access-control test.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITrainingTemplateRepository
    {
        bool CheckTrainingTemplateNameExists(int code, string name);
        int DuplicateTrainingTemplateWithChildren(int code, string newName);
        List<TrainingTemplate> GetListAllTrainingTemplateForAccessControl(int accessControl);
        List<TrainingTemplate> GetListAllTrainingTemplateForCompany(string companyCode);
        bool IsTemplateAccessControl(int code);
    }
}
