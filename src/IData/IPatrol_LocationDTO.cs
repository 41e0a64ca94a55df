/*
 * Read-write contract for an int PAL_ID with a string description.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_LocationDTO
    {
        string PAL_Desc { get; set; }
        int PAL_ID { get; set; }
    }
}
