/*
 * Declares a template list row. TPL_TPT_Code and TPL_TRL_Code are plain int like TPT_Code and
 * TRL_Code, while TPL_STR_Code and TPL_TRT_Code are int? and can be null.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITrainingTemplateListDTO
    {
        int TPL_AccessControl { get; set; }
        int TPL_Code { get; set; }
        int TPL_Cycle { get; set; }
        int TPL_Expired { get; set; }
        int TPL_Missing { get; set; }
        int TPL_NewStarter { get; set; }
        int? TPL_STR_Code { get; set; }
        int TPL_TPT_Code { get; set; }
        int TPL_TRL_Code { get; set; }
        int? TPL_TRT_Code { get; set; }
    }
}
