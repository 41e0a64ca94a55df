/*
 * Declares handlers for access, denied-access, and fire alarm start and stop events from a
 * terminal, plus a fire-group setting, none of which return a value.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalEventsRepository
    {
        void ProcessAccessEvent(string terminalCode, int pin, string badgeId, System.DateTime date, int reader);

        /// <summary>
        /// Takes the same arguments as ProcessAccessEvent plus an int denied reason code.
        /// </summary>
        void ProcessAccessDeniedEvent(string terminalCode, int pin, string badgeId, System.DateTime date, int reader, int deniedReasonCode);

        void ProcessFireAlarmStartEvent(string terminalCode, System.DateTime startDateTime);

        void ProcessFireAlarmStopEvent(string terminalCode, System.DateTime stopDateTime);

        void SetNormalOpenForActiveFireGroup(string terminalCode);
    }
}
