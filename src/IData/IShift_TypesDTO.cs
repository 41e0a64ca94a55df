/*
 * Declares a read-write string code and description pair that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IShift_TypesDTO
    {
        string STY_Code { get; set; }

        string STY_Description { get; set; }
    }
}
