/*
 * Reads the history rows of shift swap requests: one row by id, the newest row for a request, all
 * failed rows for a request, and a count of processed swaps accepted by an employee. Filtering is
 * done either with named parameters handed to GetObjectList, or with a WHERE clause for GetCount.
 * Results are wrapped into business objects, and one lazily built shared instance serves all
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public sealed class ShiftSwapRequestsHistoryRepository : IShiftSwapRequestsHistoryRepository
    {
        private static volatile IShiftSwapRequestsHistoryRepository instance;
        private static object syncRoot = new Object();

        #region Singlton

        private ShiftSwapRequestsHistoryRepository()
        {
        }

        public static IShiftSwapRequestsHistoryRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSwapRequestsHistoryRepository();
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


        /// <summary>
        /// Fetches by key and casts with as, so a wrapped result of another type comes back as
        /// null.
        /// </summary>
        public Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory GetInstance(int historyId)
        {
            return GetDataLayer.GetObject<Shift_Swap_Requests_HistoryDTO>(historyId).Wrap() as Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory;
        }

        public Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory GetLatestHistoryForRequest(int requestId)
        {
            // No WHERE text is given: the request id travels only as the SWH_SWR_Id parameter for
            // GetObjectList to filter on, and the rows are sorted newest first by timestamp.
            List<Shift_Swap_Requests_HistoryDTO> list = GetDataLayer.GetObjectList<Shift_Swap_Requests_HistoryDTO>(
                null,
                null,
                null,
                null,
                new DataParameter("SWH_SWR_Id", requestId)).OrderByDescending(o => o.SWH_Timestamp_Date).ToList();

            if (list.Count > 0)
            {
                // Returns the newest entry. With equal timestamps, the stable sort keeps the row
                // that came first from the data layer. No rows gives null.
                return list.OrderByDescending(o => o.SWH_Timestamp_Date).First().Wrap() as Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory;
            }
            else
            {
                return null;
            }
        }

        public List<Business.SelfService.ShiftSwap.ShiftSwapRequestsHistory> GetFailedHistoryForRequest(int requestId)
        {
            List<Shift_Swap_Requests_HistoryDTO> list = GetDataLayer.GetObjectList<Shift_Swap_Requests_HistoryDTO>(
                null,
                null,
                null,
                null,
                new DataParameter("SWH_SWR_Id", requestId),
                new DataParameter("SWH_Status",
                    iTimeBusinessLayer.Enums.ShiftSwap.ShiftSwapRequestsHistoryStatus.Failed.ToString())).OrderByDescending(o => o.SWH_Timestamp_Date)
                      .ToList();

            // Returns the rows newest first, or null instead of an empty list when there are none,
            // so callers have to check for null.
            if (list.Count > 0)
            {
                return list.Wrap();
            }
            else {
                return null;
            }
        }

        public int GetCountOfShiftSwapsProcessedForAcceptor(int clockNo)
        {
            List<DataParameter> _Params = new List<DataParameter>();
            _Params.Add(new DataParameter("@ClockNo", clockNo));


            // Here the status is a literal in the clause rather than an enum name, and only the
            // clock number is a parameter.
            var Query = "WHERE SWH_Accepted_By_Clock_No = @ClockNo AND [SWH_Status] = 'Processed'";


            // GetCount is given the table name explicitly along with the clause and parameters,
            // and returns the number of matching history rows.
            return GetDataLayer.GetCount<Shift_Swap_Requests_HistoryDTO>(
                "Shift_Swap_Requests_History",
                Query,
                null, _Params.ToArray());
        }
    }
}
