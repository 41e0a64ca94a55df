/*
 * Declares a single read-write integer, OTA_Time, and nothing else.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IEXCEPTIONALITEMSTYPESOvertimeApportionmentDTO
    {
        int OTA_Time { get; set; }
    }
}
