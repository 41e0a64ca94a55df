/*
 * Data contract holding one settable integer count, PossibleShiftSwaps, and nothing else.
 */
namespace iTimeBusinessLayer.IData.SelfService.ShiftSwap
{
    public interface ICountPossibleShiftSwapsDTO
    {
        int PossibleShiftSwaps { get; set; }
    }
}
