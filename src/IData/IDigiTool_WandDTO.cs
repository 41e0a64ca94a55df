/*
 * Pairs a string DIW_Code with an integer DIW_EMP_ClockNumber; both are read-write.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IDigiTool_WandDTO
    {
        string DIW_Code { get; set; }
        int DIW_EMP_ClockNumber { get; set; }
    }
}
