/*
 * Declares a station's description, integer ID, port number and telephone number as read-write
 * properties.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IDigiTool_StationDTO
    {
        string DIS_Desc { get; set; }
        int DIS_ID { get; set; }
        int DIS_Port { get; set; }
        string DIS_TelephoneNumber { get; set; }
    }
}
