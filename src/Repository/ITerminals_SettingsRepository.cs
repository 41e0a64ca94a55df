/*
 * Reads Terminals_Settings as one record or as a list, checks whether a site code exists, and
 * counts badge use per site code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminals_SettingsRepository
    {
        Terminals_Settings GetTerminals_Settings();
        List<Terminals_Settings> GetListTerminals_Settings();
        bool CheckTerminalsSettingsSiteCodeExists(int id, int code);
        int CountBadgeUseBySiteCode(int id);
    }
}
