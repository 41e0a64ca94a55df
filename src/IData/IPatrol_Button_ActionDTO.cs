/*
 * Read-write contract for an int PBA_ID with a string description.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_Button_ActionDTO
    {
        string PBA_Desc { get; set; }
        int PBA_ID { get; set; }
    }
}
