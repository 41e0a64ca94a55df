/*
 * Declares a template with an int code, a name, an int access-control value and a nullable job
 * type code.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITrainingTemplateDTO
    {
        int TPT_AccessControl { get; set; }
        int TPT_Code { get; set; }
        int? TPT_JobType_Code { get; set; }
        string TPT_Name { get; set; }
    }
}
