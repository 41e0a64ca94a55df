/*
 * Read-write contract for an int Event_Id with event and RCU_KVP strings.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IRCUEventsDTO
    {
        int Event_Id { get; set; }
        string Event { get; set; }
        string RCU_KVP { get; set; }
    }
}
