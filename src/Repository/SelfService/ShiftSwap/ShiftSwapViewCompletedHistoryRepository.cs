/*
 * Fetches an employee's completed shift swap history for a date range through a single stored
 * procedure and wraps the rows as ShiftSwapHistory objects. One shared instance is built lazily
 * under a lock and can be replaced through the Instance setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public sealed class ShiftSwapViewCompletedHistoryRepository : IShiftSwapViewCompletedHistoryRepository    
    {
        private static volatile IShiftSwapViewCompletedHistoryRepository instance;
        private static object syncRoot = new Object();

        #region Singlton
        private ShiftSwapViewCompletedHistoryRepository()
        {
        }

        /// <summary>
        /// The second null test inside the lock means concurrent first reads construct only one
        /// instance.
        /// </summary>
        public static IShiftSwapViewCompletedHistoryRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSwapViewCompletedHistoryRepository();
                        }
                    }
                }

                return instance;
            }
            set {
                instance = value;
            }
        }
        #endregion


        public List<ShiftSwapHistory> ShiftSwapCompletedHistoryForClockNoAndRange(int clockNo, DateTime @from, DateTime to)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo));
            parameters.Add(new DataParameter("FromDate", from));
            parameters.Add(new DataParameter("ToDate", to));

            return GetDataLayer.GetListUsingStoredProcedure<ShiftSwapHistoryDTO>(
                "welrobex_ss_get_ShiftSwapCompletedHistoryForClockNoAndRange",
                parameters.ToArray()).Wrap();
        }
    }
}
