/*
 * Result shape holding a single bool status.
 */
namespace iTimeBusinessLayer.Data
{
    public interface Iisys_itime_RSA2_ClosePositionDTO
    {
        bool status { get; set; }
    }
}
