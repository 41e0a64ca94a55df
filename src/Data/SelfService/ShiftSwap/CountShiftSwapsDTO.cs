/*
 * Same shape as the possible-swaps count: one integer, ShiftSwaps, under a table mapping of that
 * name and flagged as the unique key.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;


namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [TableMapping("ShiftSwaps")]
    public class CountShiftSwapsDTO : welrobex.Common.Data.BaseObject<CountShiftSwapsDTO>, ICountShiftSwapsDTO
    {
        [DataMapping("ShiftSwaps", false)]
        [TableUniqueKey]
        public int ShiftSwaps { get; set; }
    }
}
