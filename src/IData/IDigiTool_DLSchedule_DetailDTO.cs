/*
 * Holds two integer IDs named after DIS_ID and DLS_ID in the station and schedule contracts.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IDigiTool_DLSchedule_DetailDTO
    {
        int DLSD_DIS_ID { get; set; }
        int DLSD_DLS_ID { get; set; }
    }
}
