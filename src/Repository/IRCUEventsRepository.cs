/*
 * Declares clocking, activity-change and job operations keyed by an int clock number. Each returns
 * a bool and hands back a list of error strings through an out parameter. GetSuccessMessage maps
 * an action string to a string.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IRCUEventsRepository
    {
        string GetSuccessMessage(string action);
        bool ProcessClocking(int clockNo, string action, out List<string> errors);
        bool ProcessChangeAction(int clockNo, string action, string terminalCode, out List<string> errors);
        bool ProcessJobStart(int clockNo, string terminalCode, out List<string> errors);
        /// <summary>
        /// Takes an int quantity but no terminal code, unlike ProcessJobStart.
        /// </summary>
        bool ProcessJobEnd(int clockNo, int quantity, out List<string> errors);
        bool BuildRCUEventForClocking(string action, string actorcccode, string CallerID, int clockNo, out List<string> errors);
        bool BuildRCUEventForChangeActivity(string action, string CallerID, int clockNo, string actcode, int terminalcode, out List<string> errors);
    }
}
