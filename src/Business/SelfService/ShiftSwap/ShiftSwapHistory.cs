/*
 * Holds one shift swap history row as a ShiftSwapHistoryDTO, which the constructor creates empty;
 * the constant gives the type text "Swap" as a fixed value.
 */
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapHistory : IEntity<ShiftSwapHistoryDTO>
    {
        #region Constants

        public const string Swap_Type = "Swap";

        #endregion
        #region Constructors

        public ShiftSwapHistory()
        {
            this.data = new ShiftSwapHistoryDTO();
        }

        #endregion
        #region Public Properties

        public ShiftSwapHistoryDTO data { get; set; }

        #endregion
    }
}
