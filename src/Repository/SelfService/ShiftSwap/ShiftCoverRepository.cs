/*
 * Fetches an employee's shift swap data from stored procedures: requests addressed to the
 * employee, requests the employee made, and completed history between two dates. Each method
 * builds named input parameters and calls DataLayer.GetDataLayer.GetListUsingStoredProcedure with
 * a procedure name and a DTO type. It then turns the DTO list into business objects through Wrap.
 * One shared instance is created lazily behind Instance, and its setter lets callers put any
 * IShiftCoverRepository in its place.
 */
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;


namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public class ShiftCoverRepository : IShiftCoverRepository
    {
        /// <summary>
        /// Marked volatile so the unlocked read in Instance sees an object that another thread has
        /// fully built.
        /// </summary>
        private static volatile IShiftCoverRepository instance;
        private static object syncRoot = new Object();


        private ShiftCoverRepository()
        {

        }

        public static IShiftCoverRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftCoverRepository();
                        }
                    }
                }
                return instance;
            }

            // Replaces the shared instance with any implementation; setting null makes the next
            // get build a fresh ShiftCoverRepository.
            set
            {
                instance = value;
            }
        }


        public List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.ShiftSwapIncomingRequest> GetEmployeeIncomingRequests(int clockNo)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapIncomingRequestDTO>("welrobex_ss_get_ShiftSwapIncomingRequests", parameters.ToArray()).Wrap();
        }

        public List<ShiftSwapPersonalRequest> GetEmployeePersonalRequests(int clockNo)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapPersonalRequestDTO>("welrobex_ss_get_ShiftSwapPersonalRequest", parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Both range bounds go to the procedure as given, and nothing here checks that from comes
        /// before to.
        /// </summary>
        public List<ShiftSwapHistory> GetShiftSwapHistoryForClockNoAndRange(int clockNo, DateTime from, DateTime to)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("FromDate", from, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("ToDate", to, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapHistoryDTO>("welrobex_ss_get_ShiftSwapCompletedHistoryForClockNoAndRange", parameters.ToArray()).Wrap();
        }
    }
}
