/*
 * Key-value setting row scoped by a company code; both key and value are strings.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAdmin_CompanyDTO
    {
        string ADM_CMP_Code { get; set; }
        string ADM_Key { get; set; }
        string ADM_Value { get; set; }
    }
}
