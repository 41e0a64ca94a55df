/*
 * Grid row pairing an STR_Name with an int Ticked value.
 */
namespace iTimeBusinessLayer.Data
{
    public interface ISubTrainingSupersedeGridDTO
    {
        string STR_Name { get; set; }
        int Ticked { get; set; }
    }
}
