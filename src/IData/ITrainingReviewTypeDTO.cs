/*
 * Declares an int code and name pair for a training review type.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITrainingReviewTypeDTO
    {
        int TRT_Code { get; set; }
        string TRT_Name { get; set; }
    }
}
