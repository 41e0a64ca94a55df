using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    /// <summary>
    /// The portal's answers to cover and swap requests. Each request is handled on its own, and
    /// the problems of all of them come back as one list (empty when all went through).
    /// </summary>
    public static class ShiftSwapInfo
    {
        /// <summary>
        /// The employee takes on the requests: a "Processing" history row records who accepted,
        /// then the request is processed at once (ShiftCoverTask), which applies it or sends it for
        /// approval.
        /// </summary>
        public static List<string> AcceptShiftCoverRequests(SessionEmployee employee, IEnumerable<int> requestIds)
        {
            List<string> errors = new List<string>();

            foreach (int requestId in requestIds)
            {
                ShiftSwapRequest request = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(requestId);
                if (request == null || request.data == null)
                {
                    errors.Add($"Request {requestId} not found.");
                    continue;
                }

                // Clock number 0 is a request to the whole cover group; the requester never accepts
                // their own request.
                if (request.data.SWR_Clock_No == employee.ClockNumber ||
                    (request.data.SWR_Request_Cover_Clock_No != 0 && request.data.SWR_Request_Cover_Clock_No != employee.ClockNumber))
                {
                    errors.Add($"Request {requestId} is not addressed to you.");
                    continue;
                }

                ShiftSwapRequestsHistory history = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(requestId);
                if (history == null || (history.data.SWH_Status != "Waiting" && history.data.SWH_Status != "Awaiting Acceptance"))
                {
                    errors.Add($"Request {requestId} can no longer be accepted.");
                    continue;
                }

                ShiftSwapRequestsHistory accepted = new ShiftSwapRequestsHistory(requestId, "Processing", "Accepted by (" + employee.FullName + ")");
                accepted.data.SWH_Accepted_By_Clock_No = employee.ClockNumber;
                accepted.SaveRecord();

                request.data.SWR_Processing = true;
                request.SaveRecord();

                string error;
                if (!ShiftCoverTask.Instance.Process(request, out error))
                {
                    errors.Add(error);
                }
            }

            return errors;
        }

        /// <summary>
        /// Cancel withdraws the employee's own requests; Reject turns down requests addressed to
        /// the employee by name (a request to the whole cover group cannot be rejected by one
        /// colleague).
        /// </summary>
        public static List<string> CancelShiftCoverRequests(SessionEmployee employee, CoverRequestActionInvoker.Action action, IEnumerable<int> requestIds)
        {
            List<string> errors = new List<string>();

            foreach (int requestId in requestIds)
            {
                ShiftSwapRequest request = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(requestId);
                if (request == null || request.data == null)
                {
                    errors.Add($"Request {requestId} not found.");
                    continue;
                }

                bool allowed = action == CoverRequestActionInvoker.Action.Cancel
                    ? request.data.SWR_Clock_No == employee.ClockNumber
                    : request.data.SWR_Request_Cover_Clock_No == employee.ClockNumber;
                if (!allowed)
                {
                    errors.Add($"Request {requestId} is not addressed to you.");
                    continue;
                }

                ShiftSwapRequestsHistory history = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(requestId);
                if (history == null)
                {
                    errors.Add($"Request {requestId} has no history.");
                    continue;
                }

                try
                {
                    string notes = (action == CoverRequestActionInvoker.Action.Reject ? "Rejected by: " : "Cancelled by: ") + employee.FullName;
                    new ProcessShiftSwapRequestCancellation().ShiftSwapRequestCancellation(employee, request.data.SWR_Shift_Date, history, request.data.SWR_Request_Swap_Link, notes);
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                }
            }

            return errors;
        }
    }
}
