/*
 * Declares two reads of TerminalAccessGroups for a terminal code string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalAccessGroupsRepository
    {
        List<TerminalAccessGroups> welrobex_itime_fms_GetTerminalAccessLevels(string terminalCode);
        /// <summary>
        /// Has the same signature as the read above; only the name differs.
        /// </summary>
        List<TerminalAccessGroups> welrobex_itime_fms_GetTerminalAccessLevelsNoZones(string terminalCode);
    }
}
