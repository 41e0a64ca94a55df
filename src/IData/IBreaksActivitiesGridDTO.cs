/*
 * Pairs an ACT_Code string with its ACT_Name string as one grid row.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IBreaksActivitiesGridDTO
    {
        string ACT_Code { get; set; }
        string ACT_Name { get; set; }
    }
}
