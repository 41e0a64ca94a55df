/*
 * Read-write contract of three non-nullable ints: an id, a SLO id and an SPO id.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISchedule_Position_SlotsDTO
    {
        int SPS_Id { get; set; }
        int SPS_SLO_Id { get; set; }
        int SPS_SPO_Id { get; set; }
    }
}
