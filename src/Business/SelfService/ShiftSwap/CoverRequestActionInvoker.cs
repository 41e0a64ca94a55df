/*
 * Carries out one accept, reject or cancel action on a single shift cover request for the employee
 * with the given clock number. The constructor only turns the action text into an Action value.
 * ExecuteAction then checks the action and request ID, loads the session employee and passes the
 * request to ShiftSwapInfo, reporting problems through its errors list.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.Employee;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class CoverRequestActionInvoker
    {
        public enum Action { None, Accept, Reject, Cancel };

        private Action _action;
        private int _requestId;
        private int _clockNo;

        /// <summary>
        /// Matching ignores case, so "Accept" maps to Accept. Null, blank or unknown text becomes
        /// None, and no error is raised until ExecuteAction runs.
        /// </summary>
        public CoverRequestActionInvoker(int clockNo, string actionType, int requestId)
        {
            if (!string.IsNullOrWhiteSpace(actionType))
            {
                actionType = actionType.ToLower();
            }
            switch (actionType)
            {
                case "accept":
                    _action = Action.Accept;
                    break;

                case "reject":
                    _action = Action.Reject;
                    break;

                case "cancel":
                    _action = Action.Cancel;
                    break;

                default:
                    _action = Action.None;
                    break;
            }

            _requestId = requestId;
            _clockNo = clockNo;
        }

        /// <summary>
        /// Both input checks run before returning, so a caller can get two messages at once. The
        /// employee is looked up only when both checks pass.
        /// </summary>
        public bool ExecuteAction(out List<string> errors)
        {
            errors = new List<string>();
            if (_action == Action.None)
            {
                errors.Add("Action type not specified or invalid.");
            }
            if(_requestId < 1)
            {
                errors.Add($"Invalid Request ID: {_requestId}");
            }

            if(errors.Count > 0)
            {
                return false;
            }

            SessionEmployee sessionEmployee = SessionEmployeeRepository
                                            .Instance
                                            .FromClockNumberForSelfService(_clockNo);

            if(sessionEmployee == null || sessionEmployee.data == null)
            {
                errors.Add($"Employee not found.");
                return false;
            }

            // Reject and Cancel share one ShiftSwapInfo method and are told apart by the Action
            // passed in. The errors list is replaced by the list that call returns.
            switch (_action)
            {
                case Action.Accept:
                    errors = ShiftSwapInfo.AcceptShiftCoverRequests(sessionEmployee, new[] { _requestId });
                    break;

                case Action.Reject:
                    errors = ShiftSwapInfo.CancelShiftCoverRequests(sessionEmployee, Action.Reject, new[] { _requestId });
                    break;

                case Action.Cancel:
                    errors = ShiftSwapInfo.CancelShiftCoverRequests(sessionEmployee, Action.Cancel, new[] { _requestId });
                    break;
            }

            // True only when the chosen call reported no errors.
            return errors.Count == 0;
        }


    }
}
