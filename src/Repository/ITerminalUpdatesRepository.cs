/*
 * Reads of per-terminal update data that come back as Newtonsoft JObject payloads keyed by
 * terminal code, plus options read as a string and written as key/value lists.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalUpdatesRepository
    {
        JObject GetSchedulesForController(string terminalCode);
        JObject GetDeviceControlCommandsForController(string terminalCode);
        JObject GetEmployeeUpdatesForController(string terminalCode, List<int> requestType);

        /// <summary>
        /// A call through this interface that leaves out full passes true, because optional
        /// defaults come from the declared type.
        /// </summary>
        string GetTerminalOptions(string terminalCode, bool full = true);
        void SetTerminalOptions(
            List<KeyValuePair<string, string>> fullOptionsList,
            List<KeyValuePair<string, string>> updatedOptionsList,
            string terminalCode, int terminalKey);
    }
}
