using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using isys.Common.Data;
using isys.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    /// <summary>
    /// The single count column is also the unique key, so this type only suits reading a one-value
    /// count result.
    /// </summary>
    [TableMapping("PossibleShiftSwaps")]
    public class CountPossibleShiftSwapsDTO : isys.Common.Data.BaseObject<CountPossibleShiftSwapsDTO>, ICountPossibleShiftSwapsDTO
    {
        [DataMapping("PossibleShiftSwaps", false)]
        [TableUniqueKey]
        public int PossibleShiftSwaps { get; set; }
    }
}
