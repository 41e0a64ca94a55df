/*
 * Timed relay lookups by terminal code, optionally narrowed by relay number, plus a delete, a
 * due-time search, a next-relay search and an int status read.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITimedRelaysRepository
    {
        List<TimedRelays> GetListTimedRelaysByTerminalCode(string code);
        /// <summary>
        /// This overload adds a relay number to the terminal code filter.
        /// </summary>
        List<TimedRelays> GetListTimedRelaysByTerminalCode(string code, int relay);
        void DeleteRelaysByCode(string code, int relay);
        bool TerminalHasNormalOpenState(DateTime date, string TER_Code);
        List<TimedRelays> CheckTimedRelays(DateTime dtRelayDue, string strTermSearch);
        TimedRelays GetNextTimedRelay(DateTime dtStart, string strTermSearch);
        /// <summary>
        /// ignoreLenFlag has no default, so every caller must choose it.
        /// </summary>
        int GetTimedRelayStatus(string terminalCode, int relay, bool ignoreLenFlag);
    }
}
