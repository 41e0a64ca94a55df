/*
 * Declares a flattened grid row. Its TRL_ and TRT_ members repeat the names and types of
 * ITrainingListDTO and ITrainingReviewTypeDTO, and it adds an int TrainingExists.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITrainingTemplateListGridDTO
    {
        string STR_Name { get; set; }
        string TRL_Name { get; set; }
        string TRT_Name { get; set; }
        int TRL_Code { get; set; }
        string TRL_TCP_Code { get; set; }
        string TRL_Duration { get; set; }
        int STR_Code { get; set; }
        string STR_TCP_Code { get; set; }
        string STR_Duration { get; set; }
        int TRT_Code { get; set; }
        int TrainingExists { get; set; }
    }
}
