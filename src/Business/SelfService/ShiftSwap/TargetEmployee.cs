using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    /// <summary>
    /// A colleague offered for cover; clock number 0 means the whole cover group.
    /// </summary>
    public class TargetEmployee
    {
        public bool Selected { get; set; }

        public string FullName { get; set; }

        public int ClockNo { get; set; }

        public string Email { get; set; }

        public string SelectedShift { get; set; }

        // only used if going to an employee and selecting shifts
        public List<TargetShift> Shifts { get; set; }
    }
}
