/*
 * Wraps one integer count under the PossibleShiftSwaps table mapping; as the sole property, it is
 * also flagged as the unique key.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [TableMapping("PossibleShiftSwaps")]
    public class CountPossibleShiftSwapsDTO : welrobex.Common.Data.BaseObject<CountPossibleShiftSwapsDTO>, ICountPossibleShiftSwapsDTO
    {
        [DataMapping("PossibleShiftSwaps", false)]
        [TableUniqueKey]
        public int PossibleShiftSwaps { get; set; }
    }
}
