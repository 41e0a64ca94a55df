/*
 * Read-write contract pairing a string code and description with a non-nullable int type.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPatrol_ButtonDTO
    {
        string PAB_Code { get; set; }
        string PAB_Desc { get; set; }
        int PAB_Type { get; set; }
    }
}
