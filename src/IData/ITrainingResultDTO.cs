/*
 * Declares an int code and name pair for a training result.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITrainingResultDTO
    {
        int TRR_Code { get; set; }
        string TRR_Name { get; set; }
    }
}
