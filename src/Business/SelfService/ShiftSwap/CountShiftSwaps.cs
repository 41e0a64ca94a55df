/*
 * Counts shift swaps for one clock number, date and status by running a stored procedure, reached
 * through one lazily created shared instance. A null result from the data layer is returned as
 * zero.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;
using System;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public sealed class CountShiftSwaps
    {
        /// <summary>
        /// Volatile so the unlocked first check in Instance reads the published reference.
        /// </summary>
        private static volatile CountShiftSwaps instance;
        private static object syncRoot = new Object();

        private CountShiftSwaps() { }

        public static CountShiftSwaps Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so two threads that both saw null create
                        // only one instance.
                        if (instance == null)
                        {
                            instance = new CountShiftSwaps();
                        }
                    }
                }

                return instance;
            }
        }

        public int FromClockNoForDateAndStatus(int clockNo, DateTime shiftDate, string status)
        {
            CountShiftSwapsDTO dr = null;
            dr = (CountShiftSwapsDTO)DataLayer.GetDataLayer.GetUsingStoredProcedure<CountShiftSwapsDTO>("welrobex_ss_get_CountShiftSwapsForClockNoForDateForStatus",
                new DataParameter("@ClockNo", clockNo, DataParameter.ParamDirection.Input),
                new DataParameter("@Date", shiftDate, DataParameter.ParamDirection.Input),
                new DataParameter("@Status", status, DataParameter.ParamDirection.Input));

            // When the procedure yields no row, the count is reported as zero.
            if (dr == null)
            {
                return 0;
            }

            return dr.ShiftSwaps;
        }
    }
}
