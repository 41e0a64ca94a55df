/*
 * Wraps a personal shift swap request DTO as an entity; the constructor starts it with an empty
 * DTO that callers fill through data.
 */
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapPersonalRequest : IEntity<ShiftSwapPersonalRequestDTO>
    {
        #region Constructors

        public ShiftSwapPersonalRequest()
        {
            this.data = new ShiftSwapPersonalRequestDTO();
        }

        #endregion
        #region Public Properties

        public ShiftSwapPersonalRequestDTO data { get; set; }

        #endregion
    }
}
