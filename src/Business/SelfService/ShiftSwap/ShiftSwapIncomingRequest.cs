/*
 * Wraps an incoming shift swap request DTO as an entity; the constructor starts it with an empty
 * DTO that callers fill through data.
 */
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapIncomingRequest : IEntity<ShiftSwapIncomingRequestDTO>
    {
        #region Constructors

        public ShiftSwapIncomingRequest()
        {
            this.data = new ShiftSwapIncomingRequestDTO();
        }

        #endregion
        #region Public Properties

        public ShiftSwapIncomingRequestDTO data { get; set; }

        #endregion
    }
}
