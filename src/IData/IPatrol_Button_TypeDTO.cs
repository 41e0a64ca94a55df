/*
 * Read-write contract for an int PBT_ID with a string description.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_Button_TypeDTO
    {
        string PBT_Desc { get; set; }
        int PBT_ID { get; set; }
    }
}
