/*
 * Reads and updates shift swap requests and sends the notices tied to them. Lookups reach the
 * shared DataLayer through stored procedures, a WHERE fragment passed to GetObjectList, or a
 * joined count with hand-written criteria. Writes use ExecuteRawQuery with bound parameters. The
 * two Send methods load both employees through SessionEmployeeRepository, compose an HTML
 * SS_Message and hand it to CreateAsEmail. A single lazily created instance is shared through
 * Instance, whose setter can replace it.
 */
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public sealed class ShiftSwapRequestRepository : IShiftSwapRequestRepository
    {

        private static volatile IShiftSwapRequestRepository instance;
        private static object syncRoot = new Object();
        private ShiftSwapRequestRepository()
        {

        }

        public static IShiftSwapRequestRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSwapRequestRepository();
                        }
                    }
                }
                return instance;
            }

            set
            {
                instance = value;
            }
        }

        public ShiftSwapRequest GetShiftCoverRequest(int SWR_ID)
        {
            // If the ID is zero, early return with a null pointer
            if (SWR_ID == 0)
                return null;

            // Call the object get method on the data layer providing a data parameter
            var shiftCoverRequest = DataLayer.GetDataLayer.GetObject<iTimeBusinessLayer.Data.Shift_Swap_RequestsDTO>(null, null, null, null, null, new DataParameter("SWR_ID", SWR_ID, DataParameter.ParamDirection.Input));

            // Turns the Shift_Swap_RequestsDTO into the ShiftSwapRequest business object handed
            // back to callers.
            var req = shiftCoverRequest.Wrap();

            return req;
        }

        public List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.ShiftSwapRequest> GetShiftSwapsForEmployee(int clockNo, DateTime fromDate, DateTime toDate)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            // These names carry the @ prefix and are passed to the data layer exactly as written.
            parameters.Add(new DataParameter("@ClockNo", clockNo, DataParameter.ParamDirection.Input));

            parameters.Add(new DataParameter("@StartDate", fromDate, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@EndDate", toDate, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.Shift_Swap_RequestsDTO>("welrobex_ss_get_ShiftSwapsForClockNo", parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Counts requests on one shift date that have a joined history row with status Processed
        /// and in which the employee is the requester, the requested cover or the acceptor. The
        /// SWH_ columns come from the left join on SWR_Id = SWH_SWR_Id.
        /// </summary>
        public int GetCountOfShiftSwapsProcessedForClockNoDate(int clockNo, DateTime shiftDate)
        {
            List<JoinParameters> joinedTables = new List<JoinParameters>
            {
                new JoinParameters("Shift_Swap_Requests","SWR_Id", "Shift_Swap_Requests_History","SWH_SWR_Id", JoinParameters.JoinType.LeftJoin)
            };

            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@ClockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("@ShiftDate", shiftDate, DataParameter.ParamDirection.Input));

            // The values reach SQL only through @ClockNo and @ShiftDate, not by being pasted into
            // the text; the $ prefix has no placeholders to fill.
            string searchCriteria = $@"WHERE ([SWR_Clock_No] = @ClockNo OR [SWR_Request_Cover_Clock_No] = @ClockNo OR [SWH_Accepted_By_Clock_No] = @ClockNo) 
                                        AND [SWH_Status] = 'Processed' AND [SWR_Shift_Date] = @ShiftDate";

            return DataLayer.GetDataLayer.GetCountJoin<ShiftSwapRequest>("Shift_Swap_Requests", joinedTables, searchCriteria, null, null, parameters.ToArray());

        }

        /// <summary>
        /// Sets SWR_Confirm_Link on one request through a parameterised UPDATE; an ID with no
        /// matching row changes nothing.
        /// </summary>
        public void UpdateRequestConfirmlink(int SWR_ID, bool Confirm)
        {
            var strsql = "UPDATE [Shift_Swap_Requests] SET SWR_Confirm_Link = @SWR_Confirm_Link WHERE SWR_ID = @SWR_ID";
            DataLayer.GetDataLayer.ExecuteRawQuery(strsql, new DataParameter[] { new DataParameter("@SWR_ID", SWR_ID), new DataParameter("@SWR_Confirm_Link", Confirm) });
        }

        public ShiftSwapRequest GetNextShiftSwapForProcessor()
        {
            // The procedure takes no parameters, so which request counts as next is decided
            // entirely inside it.
            var sp = DataLayer.GetDataLayer.GetUsingStoredProcedure<iTimeBusinessLayer.Data.Shift_Swap_RequestsDTO>("welrobex_ss_get_NextProcessorRequest");

            return sp.Wrap();
        }

        /// <summary>
        /// Looks up both employees by clock number; if either lookup returns null, no message is
        /// created and the method simply returns.
        /// </summary>
        public void SendCoverRequestMessage(int requesterClockNo, int targetClockNo, DateTime shiftdate, string shiftnames, string notes)
        {
            var requester = iTimeBusinessLayer.Repository.SelfService.Employee.SessionEmployeeRepository.Instance.FromClockNumberForSelfService(requesterClockNo);
            var target = iTimeBusinessLayer.Repository.SelfService.Employee.SessionEmployeeRepository.Instance.FromClockNumberForSelfService(targetClockNo);
            if (null != requester && null != target)
            {
                var mssg = new SS_Message();
                mssg.data.SSM_Subject = $@"{requester.FullName} has requested shift cover.";
                // The body is HTML, so the name, shift names and notes are passed through
                // WebUtility.HtmlEncode. The date uses ToShortDateString and therefore follows the
                // current culture.
                mssg.data.SSM_Body = $@"<p>{WebUtility.HtmlEncode(requester.FullName)} has requested shift cover for: {WebUtility.HtmlEncode(shiftnames)} on {shiftdate.ToShortDateString()}</p>";
                mssg.data.SSM_Body += $@"<p><b>Notes: </b>{WebUtility.HtmlEncode(notes)}</p>";
                // Recipient and author take their clock numbers from the loaded employee records
                // rather than from the raw arguments.
                mssg.data.SSM_Recipient_ClockNumber = target.data.EMP_ClockNumber;
                mssg.data.SSM_Author_ClockNumber = requester.data.EMP_ClockNumber;
                mssg.CreateAsEmail();
            }
        }

        /// <summary>
        /// Follows the same lookup-and-send steps as SendCoverRequestMessage. The body describes
        /// both sides: the requester's shifts the target would take, and the target's shifts the
        /// requester offers to cover in return.
        /// </summary>
        public void SendTargettedSwapMessage(int requesterClockNo, int targetClockNo, DateTime shiftdateReq, DateTime shiftdateTarg, string shiftnamesReq, string shiftnamesTarg, string notes)
        {
            var requester = iTimeBusinessLayer.Repository.SelfService.Employee.SessionEmployeeRepository.Instance.FromClockNumberForSelfService(requesterClockNo);
            var target = iTimeBusinessLayer.Repository.SelfService.Employee.SessionEmployeeRepository.Instance.FromClockNumberForSelfService(targetClockNo);
            if (null != requester && null != target)
            {
                var mssg = new SS_Message();
                mssg.data.SSM_Subject = $@"{requester.FullName} has requested a shift swap";
                mssg.data.SSM_Body = $@"<p>{WebUtility.HtmlEncode(requester.FullName)} has requested a shift swap with you for: {WebUtility.HtmlEncode(shiftnamesReq)} on {shiftdateReq.ToShortDateString()}</p>";
                mssg.data.SSM_Body += $@"<p>In exchange they will cover your shift(s): {WebUtility.HtmlEncode(shiftnamesTarg)} on {shiftdateTarg.ToShortDateString()}</p>";
                mssg.data.SSM_Body += $@"<p><b>Notes: </b>{WebUtility.HtmlEncode(notes)}</p>";
                mssg.data.SSM_Recipient_ClockNumber = target.data.EMP_ClockNumber;
                mssg.data.SSM_Author_ClockNumber = requester.data.EMP_ClockNumber;
                mssg.CreateAsEmail();
            }
        }

        /// <summary>
        /// Retrive a list of shift cover requests belonging to a multiple cover request link
        /// </summary>
        /// <param name="groupedCoverRequestLink">Link ID to search with</param>
        /// <param name="excludeRequestID">Shift request ID to exclude from results</param>
        /// <returns>List of requests</returns>
        public List<ShiftSwapRequest> GetGroupedCoverByLink(string groupedCoverRequestLink, int excludeRequestID)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("groupLink", groupedCoverRequestLink));
            parameters.Add(new DataParameter("requestID", excludeRequestID));

            // Both values are bound as parameters. SWR_ID <> @requestID keeps the caller's own
            // request out of the list of requests sharing its link.
            var sql = "WHERE SWR_Grouped_Cover_Request_Link = @groupLink AND SWR_ID <> @requestID";

            return DataLayer.GetDataLayer.GetObjectList<iTimeBusinessLayer.Data.Shift_Swap_RequestsDTO>(null, null, sql, null, parameters.ToArray()).Wrap<ShiftSwapRequest>();
        }


    }
}
