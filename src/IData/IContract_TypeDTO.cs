/*
 * Describes a contract type by string code, description and int id.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IContract_TypeDTO
    {
        string CNT_Code { get; set; }

        string CNT_Description { get; set; }

        int CNT_Id { get; set; }
    }
}
