/*
 * Carries one shift between the page and request processing; ProcessShiftSwapRequest reads its
 * clock number, date, code and name, and uses Selected to pick the requester's chosen shifts.
 */
using System;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class TargetShift
    {
        public int ClockNo { get; set; }

        public DateTime ShiftDate { get; set; }

        public string RotaCode { get; set; }

        public string ShiftCode { get; set; }

        public string ShiftName { get; set; }

        public int ContractedMinutes { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime FinishTime { get; set; }

        public bool AllowSwap { get; set; }

        public bool Selected { get; set; }
    }
}
