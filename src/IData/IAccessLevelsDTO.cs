/*
 * Read-write contract for an access level keyed by a string code, with an int training value,
 * optional fire-alarm group flag and optional TPT code.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Access Levels DTO
    /// </summary>
    public interface IAccessLevelsDTO
    {
        string ACS_Code { get; set; }
        int ACS_EnableTraining { get; set; }
        Nullable<char> ACS_FireAlarmGroupFlag { get; set; }
        string ACS_Name { get; set; }
        Nullable<int> ACS_TPT_Code { get; set; }
    }
}
