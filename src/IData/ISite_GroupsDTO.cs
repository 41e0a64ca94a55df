/*
 * Declares a read-write string code and description pair that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISite_GroupsDTO
    {
        string SGR_Code { get; set; }

        string SGR_Description { get; set; }
    }
}
