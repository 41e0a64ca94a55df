/*
 * Asks the data layer, through a stored procedure, for the number of possible shift swaps for a
 * clock number on a date.
 */
using System;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;
namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class CountPossibleShiftSwaps
    {
        public int FromClockNoForDate(int clockNo, DateTime date)
        {
            CountPossibleShiftSwapsDTO result =
                GetDataLayer.GetUsingStoredProcedure<CountPossibleShiftSwapsDTO>(
                    "welrobex_ss_get_CountPossibleShiftSwapsForClockNoFromDate",
                    new welrobex.Common.Data.DataParameter("@ClockNo", clockNo),
                    new welrobex.Common.Data.DataParameter("@Date", date));

            // No returned row is reported as zero possible swaps rather than as an error.
            if (result == null)
                return 0;

            return result.PossibleShiftSwaps;
        }
    }
}
