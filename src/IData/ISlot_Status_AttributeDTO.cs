/*
 * Declares a string description and a non-nullable int id that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISlot_Status_AttributeDTO
    {
        string SSA_Description { get; set; }

        int SSA_Id { get; set; }
    }
}
