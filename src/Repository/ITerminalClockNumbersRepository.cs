/*
 * Declares one read returning a TerminalClockNumbers for a terminal code.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalClockNumbersRepository
    {
        TerminalClockNumbers GetLastUpdate(string terminalCode);
    }
}
