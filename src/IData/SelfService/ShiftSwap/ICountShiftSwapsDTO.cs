/*
 * Data contract holding one settable integer count, ShiftSwaps, and nothing else.
 */
namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
    public interface ICountShiftSwapsDTO
    {
        int ShiftSwaps { get; set; }
    }
}
