/*
 * Holds one cover group's settings, its id and name plus two single-character flags, linked to
 * ShiftSwapCoverGroupCheck.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Data.SelfService.ShiftSwap
{
    [Entity(typeof(ShiftSwapCoverGroupCheck))]
    public class ShiftSwapCoverGroupCheckDTO : welrobex.Common.Data.BaseObject<ShiftSwapCoverGroupCheckDTO>, IShiftSwapCoverGroupCheckDTO
    {

        [DataMapping("GPC_Id", true, false)]
        public int GPC_Id { get; set; }
        [DataMapping("GPC_Name", true, false)]
        public string GPC_Name { get; set; }
        /// <summary>
        /// Both flags are char, not bool, so callers compare them against a character value rather
        /// than testing them directly.
        /// </summary>
        [DataMapping("GPC_AllowSwap", true, false)]
        public char GPC_AllowSwap { get; set; }
        [DataMapping("GPC_Send_Swap_Request_Emails", true, false)]
        public char GPC_Send_Swap_Request_Emails { get; set; }

    }
}
