/*
 * Read-write contract of three non-nullable ints: an id, a PET id and a clock number.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPersonDTO
    {
        int PER_Id{ get; set; }
        int PER_PET_Id { get; set; }
        int PER_ClockNumber { get; set; }
    }
}
