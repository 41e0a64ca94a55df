/*
 * One lookup that returns a list of TerminalSchedules for a terminal code string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalSchedulesRepository
    {
        List<TerminalSchedules> welrobex_itime_fms_GetTerminalSchedules(string terminalCode);
    }
}
