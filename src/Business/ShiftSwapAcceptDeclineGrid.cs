/*
 * Carries one ShiftSwapAcceptDeclineGridDTO in data, created empty by default or supplied by the
 * caller, with no behaviour of its own.
 */
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class ShiftSwapAcceptDeclineGrid : IEntity<ShiftSwapAcceptDeclineGridDTO>
    {
        public ShiftSwapAcceptDeclineGridDTO data { get; set; }

        public ShiftSwapAcceptDeclineGrid()
        {
            data = new ShiftSwapAcceptDeclineGridDTO();
        }

        public ShiftSwapAcceptDeclineGrid(ShiftSwapAcceptDeclineGridDTO dto)
        {
            data = dto;
        }
    }
}
