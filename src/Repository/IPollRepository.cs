/*
 * Declares two CreatePollRecord overloads. Both take a terminal code, pin, badge id and date, and
 * neither returns a value.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IPollRepository
    {
        void CreatePollRecord(string terminalCode, int pin, string badgeId, int reader, System.DateTime date, string terminalType);
        /// <summary>
        /// Differs from the first overload by a string action in place of an int reader, and a data
        /// string in place of a terminal type. Calls with these argument types bind to this
        /// overload.
        /// </summary>
        void CreatePollRecord(string terminalCode, int pin, string badgeId, string action, System.DateTime date, string data);
    }
}
