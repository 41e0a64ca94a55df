/*
 * Declares one user setting, identified by app, section and setting name, with its data held as
 * text.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IUser_AppSettingsDTO
    {
        string UAS_AppName { get; set; }
        string UAS_SectionName { get; set; }
        string UAS_SettingData { get; set; }
        string UAS_SettingName { get; set; }
        string USR_Name { get; set; }
    }
}
