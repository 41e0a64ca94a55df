/*
 * Read-write contract for an int SEL_Id with a description.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISequenceListDTO
    {
        string SEL_Description { get; set; }
        int SEL_Id { get; set; }
    }

}
