/*
 * Declares three read-write settings properties, none nullable, so each always holds a value.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITerminals_SettingsDTO
    {
        int TSET_Site_Code { get; set; }
        char TSET_Include_Site_Code { get; set; }
        int TSET_ID { get; set; }
    }
}
