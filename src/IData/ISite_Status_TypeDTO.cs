/*
 * Declares a read-write string code and description pair that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISite_Status_TypeDTO
    {
        string SST_Code { get; set; }

        string SST_Description { get; set; }
    }
}
