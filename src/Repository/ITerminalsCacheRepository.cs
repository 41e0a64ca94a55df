/*
 * TerminalsCache lookups by id or by terminal key plus a char type, a JArray form of the second
 * lookup, and a per-terminal clear that takes a list of type strings.
 */
using iTimeBusinessLayer.Business;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalsCacheRepository
    {
        TerminalsCache FromId(int id);
        TerminalsCache FromTerminalAndType(int terminalKey, char type);
        JArray FromTerminalAndTypeAsJArray(int terminalKey, char type);
        void ClearCacheForTerminal(int terminalKey, List<string> resetTypes);
    }
}
