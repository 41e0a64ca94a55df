using iTimeBusinessLayer.Data.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapRequestShift : IEntity<ShiftSwapRequestShiftDTO>
    {
        public ShiftSwapRequestShiftDTO data { get; set; }

        public ShiftSwapRequestShift()
        {
            data = new ShiftSwapRequestShiftDTO();
        }

        public ShiftSwapRequestShift(ShiftSwapRequestShiftDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// A new shift of a request, for the working day code given; the request id is set when the
        /// parent request has been saved.
        /// </summary>
        public ShiftSwapRequestShift(string workingDayCode)
        {
            data = new ShiftSwapRequestShiftDTO();
            data.SWS_Key_WKD_Code = workingDayCode;
        }

        public void SaveRecord()
        {
            data.Save();
        }
    }
}
