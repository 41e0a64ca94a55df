/*
 * Validates and saves a self-service request from one employee to have selected shifts covered by
 * others or swapped for another employee's shifts. Process runs Validation, which gathers input,
 * cover-group and ruleset errors, then SaveRequest, which checks each selected shift of the
 * requester and then takes the cover or swap path by request type. Errors collect in Problems
 * across three lists, and each stage returns early once any list has an entry, so saving only
 * starts after every check passes. The requester's accepted shifts, their names and the request
 * date are held in fields between stages, so the steps must run in this order on a fresh instance.
 * Each path saves request, shift and history records, then sends messages; a failed save throws,
 * and Process turns that into an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.IData.SelfService.Employee;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;
using iTimeBusinessLayer.Repository.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;

using welrobex.Common.Logging;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ProcessShiftSwapRequest
    {
        #region Nested Types
        /// <summary>
        /// None is the default and is rejected during validation; Cover and Swap choose which of
        /// the two save paths does the work.
        /// </summary>
        public enum RequestTypeOptions
        {
            None = 0,
            Cover = 1,
            Swap = 2
        }
        #endregion
        #region Private data

        private readonly IEmployeeMinimal _employee;
        /// <summary>
        /// Selected entries are the cover candidates; a selected entry with ClockNo 0 sends the
        /// request to the requester's whole cover group instead of named people.
        /// </summary>
        private readonly List<TargetEmployee> _targetEmployees;
        /// <summary>
        /// Shifts offered by the other employee in a swap; every entry is used, not only selected
        /// ones, and the first entry supplies the partner's clock number and date.
        /// </summary>
        private readonly List<TargetShift> _targetShifts;
        /// <summary>
        /// The requester's own shifts; only entries with Selected set are processed.
        /// </summary>
        private readonly List<TargetShift> _chosenShifts;
        private readonly string _requestNotes;
        private readonly RequestTypeOptions _requestType;

        /// <summary>
        /// Read from the employee during rules validation, then stored on every saved request and
        /// passed to the exception-period checks.
        /// </summary>
        private int _ruleCode = 0;
        private List<SS_Rules> _ruleset = null; 
        /// <summary>
        /// Filled together with _requesterShiftNames, one entry per selected shift that passed
        /// every check, so both lists share positions; the same objects are saved for cover and
        /// swap requests.
        /// </summary>
        private List<ShiftSwapRequestShift> _requesterShifts;
        private List<string> _requesterShiftNames;

        /// <summary>
        /// Taken from the first selected shift; it stays at its default until
        /// ProcessRequesterSelectedShifts runs.
        /// </summary>
        private DateTime _requestedDate = new DateTime();
        /// <summary>
        /// Date of the first target shift, set only on the swap path.
        /// </summary>
        private DateTime _targetDate = new DateTime();

        /// <summary>
        /// The requester's shift set on _requestedDate; it confirms each selected shift and decides
        /// whether cover-group email goes out.
        /// </summary>
        private List<ShiftSetForSwap> _requesterShiftSet;
        private List<ShiftSetForSwap> _targetEmployeeShiftSet;
        /// <summary>
        /// Loaded during validation; at least one group must allow swaps for the request to go on.
        /// </summary>
        private List<ShiftSwapCoverGroupCheck> _coverGroups;

        #endregion

        #region Constructors

        /// <summary>
        /// The lists are stored as passed in, so changes the caller makes to them before Process
        /// runs are seen; Problems starts with three empty lists.
        /// </summary>
        public ProcessShiftSwapRequest(IEmployeeMinimal employee,
                                       RequestTypeOptions requestType,
                                       List<TargetEmployee> targetEmployees, 
                                       List<TargetShift> targetShifts,
                                       List<TargetShift> chosenShifts,
                                       string requestNotes)
        {
           
            this._employee = employee;
            this._targetEmployees = targetEmployees;
            this._targetShifts = targetShifts;
            this._chosenShifts = chosenShifts;
            this._requestNotes = requestNotes;
            this._requestType = requestType;
            this._requesterShifts = new List<ShiftSwapRequestShift>();
            this._requesterShiftNames = new List<string>();

            this.Problems = new ShiftSwapRequestError();
        }


        #endregion
        #region Public Properties
        public ShiftSwapRequestError Problems { get; set; }

        

        /// <summary>
        /// True only when Errors, RequestErrors and TargetErrors are all empty; read it after
        /// Process has run.
        /// </summary>
        public bool ProcessResult
        {
            get
            {
                return Problems.HasErrors == false;
            }
        }

        #endregion
        #region public functions

        /// <summary>
        /// Any exception is logged and recorded as an error in Problems, so the result is false; records
        /// saved before the throw are kept.
        /// </summary>
        public bool Process()
        {
            // Validation saves nothing, and SaveRequest checks Problems first, so a request that
            // failed validation writes no records.
            try
            {
                Validation();

                SaveRequest();

            }
            catch (Exception e)
            {
                WELROBEXLog.Exception("Process Shift Swap / Cover Request Error: ", "Request Swap Error", e, VerbosityLevel.Info);
                // This general error makes ProcessResult false even when the other lists are
                // empty.
                this.Problems.Errors.Add("The request could not be processed or saved.");
            }

            return ProcessResult;
        }

        #endregion
        #region Private functions > Validation

        /// <summary>
        /// The input checks all run and add their messages together, so the user sees every missing
        /// input at once; the ruleset checks run only when those pass.
        /// </summary>
        private void Validation()
        {
            # region general validation

            if (_requestType == RequestTypeOptions.None)
            {
                this.Problems.Errors.Add("Select a type of request to perform.");
            }

            if (string.IsNullOrWhiteSpace(this._employee.EMP_Email))
            {
                this.Problems.Errors.Add("You do not have an email address.");
            }

            // This check is what lets ProcessRequesterSelectedShifts read the first selected shift
            // without a null check.
            if (this._chosenShifts.Count(a => a.Selected) == 0)
            {
                this.Problems.Errors.Add("You must select one or more of your shifts you want covered or to swap.");
            }

            // A swap needs at least one target shift, since the swap path reads the first one for
            // the partner's clock number and date.
            if (this._requestType == RequestTypeOptions.Swap && this._targetShifts.Count == 0)
            {
                this.Problems.Errors.Add("You must select some shifts to work for the swap.");
            }

            if (this._requestType == RequestTypeOptions.Cover)
            {
                if (this._targetEmployees.Count(e => e.Selected) == 0)
                {
                    this.Problems.Errors.Add("Select Employees to cover shift or select 'All in Cover Group'");
                }
            }

            // The cover-group lookup runs even after earlier errors, so its message can be shown
            // with the others.
            this._coverGroups =
                ShiftSwapCoverGroupCheckRepository.Instance.GetCoverGroupsForEmployee(
                    this._employee.EMP_ClockNumber);

            if (this._coverGroups.Count == 0 || !this._coverGroups.Any(x => x.AllowSwap))
            {
                this.Problems.Errors.Add(
                    "There are Cover Groups found for Employee or requests are disallowed at Cover Group level.");
            }

            if (this.Problems.HasErrors)
            {
                return;
            }
            #endregion

            #region rules validation

            this._ruleCode = this._employee.GetRuleCode();
            this._ruleset = SS_RulesRepository.Instance.GetRuleset(this._ruleCode);

            // A null or empty ruleset stops validation here, because every rule lookup below reads
            // from it.
            if (this._ruleset == null || this._ruleset.Count == 0)
            {
                this.Problems.Errors.Add("Ruleset not found or invalid or no rules.");
                return;
            }


            if (this._requestType == RequestTypeOptions.Cover)
            {
                var icr = SS_RulesRepository.Instance.GetSS_Rules(this._ruleset, "ShCovICR");
                // A missing ShCovICR rule counts the same as the value "2", and cover is refused;
                // there is no return, so the default-shift check below can add its own message
                // too.
                if (icr == null || icr.RuleValue == "2")
                {
                    this.Problems.Errors.Add("The ruleset you are on has Shift Cover disabled.");
                }

                var wkdCode = SS_RulesRepository.Instance.GetSS_Rules(this._ruleset, "ShCovWKDCode");

                // The ShCovWKDCode rule must exist and its value must be a working-days code in
                // the employee's company; either failure stops validation.
                if (wkdCode != null)
                {
                    if (WorkingDaysRepository.Instance.GetFromCodeWithinCompany(
                        this._employee.EMP_CMP_Code, wkdCode.RuleValue) == null)
                    {
                        Problems.Errors.Add("The ruleset you are on has a default shift that is not available for your company.");
                        return;
                    }
                }
                else
                {
                    Problems.Errors.Add("The ruleset you are on has no default shift configured.");
                    return;
                }

            }
            else
            {
                // Only Swap reaches this branch, since None returned earlier; a missing ShSwpICR
                // rule or the value "2" refuses swapping.
                var icr = SS_RulesRepository.Instance.GetSS_Rules(this._ruleset, "ShSwpICR");
                if (icr == null || icr.RuleValue == "2")
                {
                    this.Problems.Errors.Add("The ruleset you are on has Shift Swapping disabled.");
                }
            }
            
            #endregion
        }

        #endregion

        #region Private functions > Save Request

        /// <summary>
        /// Both path methods return at once for the other request type, so only the branch for the
        /// chosen type does any work.
        /// </summary>
        private void SaveRequest()
        {
            if (this.Problems.HasErrors)
            {
                return;
            }

            // this is done here as have to do same for covers and swaps
            this.ProcessRequesterSelectedShifts();

            // A single selected shift that failed its checks blocks the whole request, even when
            // the others passed.
            if (this.Problems.HasErrors)
            {
                return;
            }

            this.ProcessCoverRequest();
            this.ProcessSwapRequest();
        }

        /// <summary>
        /// Runs the per-shift checks that cover and swap share: the shift exists in the requester's
        /// shift set, its cover group allows swaps, no open request holds it, and the exception
        /// rules allow it. Each failure adds a RequestErrors message and moves to the next shift,
        /// so every problem is reported together.
        /// </summary>
        private void ProcessRequesterSelectedShifts()
        {
            var requesterSelectedShifts = this._chosenShifts.Where(x => x.Selected).ToList();


            // Validation guaranteed at least one selected shift, so FirstOrDefault returns an
            // entry here; all selected shifts are then checked against data for this one date.
            this._requestedDate = requesterSelectedShifts.FirstOrDefault().ShiftDate;

            // Open requests on the same date, used below to refuse a second request for a shift
            // code that already has one.
            var outstandingRequests = ShiftSwapRequestShiftRepository.Instance.GetShiftsForActiveRequests(
                this._employee.EMP_ClockNumber, this._requestedDate);

            // shift swap shift set
            this._requesterShiftSet =
                ShiftSetForSwapRepository.Instance.FromClockNumberForDates(
                    this._employee.EMP_ClockNumber, this._requestedDate, this._requestedDate);

            if(this._requesterShiftSet.Count == 0)
            {
                // have to error as need having shifts of employee
                this.Problems.RequestErrors.Add(string.Format("Could not find shift(s) for {0} on {1}", this._employee.FullName, this._requestedDate));
                // Without the requester's shift set no shift can be checked, so the method stops
                // here.
                return;
            }

            foreach (var currentShift in requesterSelectedShifts)
            {
                #region required cover group cover check
                
                
                // Shifts are matched by code only, inside the shift set for _requestedDate.
                var req = this._requesterShiftSet.FirstOrDefault(x => x.data.Shift_Code.Equals(currentShift.ShiftCode));
                if (req == null)
                {
                    this.Problems.RequestErrors.Add("Shift " + currentShift.ShiftCode + " could not be found");
                    continue;
                }

                if (!req.data.Allow_Swap)
                {
                    this.Problems.RequestErrors.Add("The Cover Group for shift " + currentShift.ShiftCode +
                                                    " does not allow shift swapping");
                    continue;
                }

                #endregion 
                #region fail if duplicate request not rejected

                if (outstandingRequests.Count > 0 &&
                    outstandingRequests.Any(x => x.data.SWS_Key_WKD_Code.Equals(currentShift.ShiftCode)))
                {
                    this.Problems.RequestErrors.Add("The shift " + currentShift.ShiftCode +
                                                    " already has a cover/swap request for it on: " +
                                                    currentShift.ShiftDate.ToShortDateString());
                    continue;
                }

                #endregion

                #region Validate against rules exceptions

                var errorMessage = string.Empty;

                var result =
                    SS_ExceptionPeriodsRepository.Instance.ValidateShiftSwapRequestExceptions(
                        this._employee.EMP_ClockNumber, this._ruleCode, currentShift.ShiftDate, out errorMessage,
                        this._targetShifts, currentShift);

                // Deny or DenyByException rejects this shift, with the message from the rules
                // check behind a fixed prefix.
                if (result == SS_ExceptionPeriods.ExceptionRuling.Deny ||
                    result == SS_ExceptionPeriods.ExceptionRuling.DenyByException)
                {
                    this.Problems.RequestErrors.Add("Rules validation error: " + errorMessage);
                    continue;
                }

                // A result that is not a denial still rejects the shift when its message mentions
                // consecutive days; that message is shown as it is.
                if (errorMessage.Contains("consecutive days"))
                {
                    this.Problems.RequestErrors.Add(errorMessage);
                    continue;
                }

                #endregion

                // Reached only when every check passed; the shift and its name are added at
                // matching positions.
                this._requesterShifts.Add(new ShiftSwapRequestShift(currentShift.ShiftCode));
                this._requesterShiftNames.Add(currentShift.ShiftName);
            }


        }

        /// <summary>
        /// Saves one request per selected employee, each with its own history record and the
        /// requester's shifts, then messages that employee. When the cover-group entry is selected,
        /// the first pass saves a single request addressed to clock number 0 and leaves the loop,
        /// so no further request is saved.
        /// </summary>
        private void ProcessCoverRequest()
        {
            #region Cover Request

            if (this._requestType != RequestTypeOptions.Cover)
            {
                return;
            }

            // True when the ClockNo 0 entry is selected; every request is then addressed to the
            // cover group rather than to a person.
            var sendVia = this._targetEmployees.FirstOrDefault(x => x.ClockNo == 0 && x.Selected) != null;
            // One value shared by every request saved in this call, so several individually
            // addressed requests can be tied together.
            var groupRequestId = Guid.NewGuid().ToString();
            var selectedCoverEmployees = this._targetEmployees.Where(x => x.Selected);

            foreach (var targetEmployee in selectedCoverEmployees)
            {
                #region check if target employee is already assigned shifts on that day

                // The clash check runs only when exactly one named employee is selected; with
                // several names or the group option, nothing is checked before saving.
                if (!sendVia && selectedCoverEmployees.Count() == 1)
                {
                    var collisions = ShiftSetsRepository.Instance.CollisionsForClockNumberOnDay(
                        targetEmployee.ClockNo, this._requestedDate,
                        this._requesterShifts.Select(x => x.data.SWS_Key_WKD_Code));

                    if (collisions.Count > 0)
                    {
                        this.Problems.TargetErrors.Add(targetEmployee.FullName + " is already assigned shift(s) " +
                                                       collisions.Select(x => x.data.Shift_Code)
                                                           .Aggregate((x, y) => x + ", " + y) + " on that day.");
                        // Returns before anything is saved; with one selected employee this ends
                        // the cover path.
                        return;
                    }
                }

                #endregion



                var shiftSwapRequest = new ShiftSwapRequest(this._employee.EMP_ClockNumber,
                                                            this._requestedDate, sendVia, this._ruleCode,
                                                            this._requesterShifts.Count, this._requestNotes);

                shiftSwapRequest.data.SWR_Request_Cover_Clock_No = sendVia ? 0 : targetEmployee.ClockNo;
                // The link is set only for several named employees: three names selected give
                // three requests sharing groupRequestId, while one name or the group option gives
                // null.
                shiftSwapRequest.data.SWR_Grouped_Cover_Request_Link = sendVia || selectedCoverEmployees.Count() == 1
                                                                           ? null
                                                                           : groupRequestId;

                shiftSwapRequest.SaveRecord();

                // An ID below 1 is treated as a failed save; the exception ends processing and
                // Process records it as an error.
                if (shiftSwapRequest.data.SWR_ID < 1)
                {
                    throw new Exception(string.Format(
                        "Unable to save request for Cover for ClockNumber: {0}, to ClockNumber {1}",
                        this._employee.EMP_ClockNumber, shiftSwapRequest.data.SWR_Request_Cover_Clock_No));
                }

                var statusText = sendVia
                                     ? "Waiting for someone in Cover Group to accept request."
                                     : "Waiting for: " + targetEmployee.FullName +
                                       " to accept or cancel cover request.";

                var requestHistoryRecord = new ShiftSwapRequestsHistory(
                    shiftSwapRequest.data.SWR_ID, "Waiting", statusText);

                requestHistoryRecord.SaveRecord();

                if (requestHistoryRecord.data.SWH_ID < 1)
                {
                    throw new Exception(
                        string.Format("Unable to save history record for cover request for ClockNumber {0}",
                                      this._employee.EMP_ClockNumber));
                }

                // The same shift objects are reused for every selected employee, each time pointed
                // at the current request before saving.
                foreach (var shift in this._requesterShifts)
                {
                    shift.data.SWS_ID = 0; //reset so a new record is saved for this request
                    shift.data.SWS_SWR_Id = shiftSwapRequest.data.SWR_ID;
                    shift.SaveRecord();

                    if (shift.data.SWS_ID < 1)
                    {
                        throw new Exception(
                            string.Format("Unable to save requester shifts for Cover for ClockNumber {0}",
                                          this._employee.EMP_ClockNumber));
                    }
                }

                //send email messages
                if (sendVia)
                {
                    //check to see if we can send
                    if (!this._requesterShifts.Any(x =>
                                                   this._requesterShiftSet.Where(y => x.data.SWS_Key_WKD_Code.Equals(y.data.Shift_Code)).Any(p => p.data.Send_Email)))
                    {
                        // Group messages go out only when at least one requester shift's entry in
                        // the shift set has Send_Email; otherwise the loop ends with the request
                        // saved and no message sent.
                        break;
                    }

                    // do cover group
                    // get members of cover group and send messages
                    var coverGroupMembers =
                        CoverGroupEmpRepository.Instance.ForClockNumberOnShiftDate(
                            this._employee.EMP_ClockNumber, this._requestedDate);

                    // Each member of the requester's cover group on that date gets the same
                    // message, with the shift names joined, e.g. shifts named A and B give "A, B".
                    foreach (var coverGroupMember in coverGroupMembers)
                    {
                        ShiftSwapRequestRepository.Instance.SendCoverRequestMessage(
                            this._employee.EMP_ClockNumber, coverGroupMember.data.EMP_ClockNumber, this._requestedDate,
                            this._requesterShiftNames.Aggregate((i, j) => i + ", " + j), shiftSwapRequest.data.SWR_Note);
                    }

                    // A group request is saved and sent once; returning here stops any further
                    // pass of the loop.
                    return;
                }

                // doing individual

                ShiftSwapRequestRepository.Instance.SendCoverRequestMessage(
                    this._employee.EMP_ClockNumber, targetEmployee.ClockNo, this._requestedDate,
                    this._requesterShiftNames.Aggregate((i, j) => i + ", " + j), shiftSwapRequest.data.SWR_Note);
            }

            #endregion

        }

        /// <summary>
        /// Checks the offered shifts and clashes for both employees, then saves a parent request
        /// for the requester and a child request for the partner, linked both ways, with their
        /// shifts and history, and messages the partner. Every check finishes before the first
        /// save.
        /// </summary>
        private void ProcessSwapRequest()
        {
            #region swap request


            if (this._requestType != RequestTypeOptions.Swap)
            {
                return;
            }

            //we should have only one shift request selected for the target employee - first one valid

            var targetRequesterShift = this._targetShifts.FirstOrDefault();

            // Validation required at least one target shift, so the first one is present; its
            // clock number and date stand for the whole swap.
            _targetDate = targetRequesterShift.ShiftDate;


            // target employee getting info from

            var targetEmployeeDetails =
                SessionEmployeeRepository.Instance.FromClockNumberForSelfService(targetRequesterShift.ClockNo);

            if (targetEmployeeDetails == null)
            {
                this.Problems.TargetErrors.Add("Unable to find swap employee.");
                return;
            }

            // info building up for target employee
            var targetEmployeeRequestedShifts = new List<ShiftSwapRequestShift>();
            var targetEmployeeRequestedShiftNames = new List<string>();

            // The partner's shift set on the target date, used to confirm that each offered shift
            // exists and allows swapping.
            this._targetEmployeeShiftSet = ShiftSetForSwapRepository.Instance.FromClockNumberForDates(
                targetEmployeeDetails.data.EMP_ClockNumber, this._targetDate, this._targetDate);

            if (this._targetEmployeeShiftSet.Count == 0)
            {
                // have to error as need having shifts of employee
                this.Problems.RequestErrors.Add(string.Format("Could not find shift(s) for {0} on {1}",
                                                              targetEmployeeDetails.FullName, this._targetDate));
                return;
            }

            // Clashes are checked both ways: the requester on the target date against the offered
            // shift codes, and the partner on the requested date against the requester's shift
            // codes; both messages are gathered before stopping.
            var targetEmployeeShifts = ShiftSetsRepository.Instance.CollisionsForClockNumberOnDay(
                this._employee.EMP_ClockNumber, this._targetDate, this._targetShifts.Select(x => x.ShiftCode));
            var requesterEmployeeShifts = ShiftSetsRepository.Instance.CollisionsForClockNumberOnDay(
                targetEmployeeDetails.data.EMP_ClockNumber, this._requestedDate,
                this._requesterShifts.Select(x => x.data.SWS_Key_WKD_Code));

            if (targetEmployeeShifts.Count > 0)
            {
                this.Problems.TargetErrors.Add(this._employee.FullName + " is already assigned shift(s) " +
                                               targetEmployeeShifts.Select(x => x.data.Shift_Code).Aggregate((x, y) => x + ", " + y) +
                                               " on that day.");
            }

            if (requesterEmployeeShifts.Count > 0)
            {
                this.Problems.TargetErrors.Add(targetEmployeeDetails.FullName + " is already assigned shift(s) " +
                                               requesterEmployeeShifts.Select(x => x.data.Shift_Code).Aggregate((x, y) => x + ", " + y) +
                                               " on that day.");
            }

            if (this.Problems.HasErrors)
            {
                return;
            }

            // work through target employees shifts chosen

            foreach (var selectedShift in this._targetShifts)
            {
                #region required swap group cover check

                // Offered shifts are matched by code only, inside the partner's shift set for
                // _targetDate.
                var req = this._targetEmployeeShiftSet.FirstOrDefault(x => x.data.Shift_Code.Equals(selectedShift.ShiftCode));
                if (req == null)
                {
                    this.Problems.RequestErrors.Add("Shift " + selectedShift.ShiftCode + " could not be found");
                    continue;
                }

                if (!req.data.Allow_Swap)
                {
                    this.Problems.RequestErrors.Add("The Cover Group for shift " + selectedShift.ShiftCode +
                                                    " does not allow shift swapping");
                    continue;
                }

                #endregion
                #region Validate against rules exceptions

                var errorMessage = string.Empty;

                // Every pass uses the first target shift's clock number and date with no shift
                // details, so the result is the same for each offered shift.
                var result =
                    SS_ExceptionPeriodsRepository.Instance.ValidateShiftSwapRequestExceptions(
                        targetRequesterShift.ClockNo, this._ruleCode, targetRequesterShift.ShiftDate,
                        out errorMessage, null, null);

                if (result == SS_ExceptionPeriods.ExceptionRuling.Deny ||
                    result == SS_ExceptionPeriods.ExceptionRuling.DenyByException)
                {
                    this.Problems.TargetErrors.Add("Rules validation error: " + errorMessage);
                    // A denial returns at once, unlike the checks above, which record the shift
                    // and move on.
                    return;
                }

                #endregion

                targetEmployeeRequestedShifts.Add(new ShiftSwapRequestShift(selectedShift.ShiftCode));
                targetEmployeeRequestedShiftNames.Add(selectedShift.ShiftName);
            }

            // Any offered shift that was not found or does not allow swapping stops the request
            // here, before any record is saved.
            if (this.Problems.HasErrors)
            {
                return;
            }

            // The parent request is not a cover-group request; it is addressed to the partner's
            // clock number and carries the requester's shift count.
            var requesterRequest = new ShiftSwapRequest(this._employee.EMP_ClockNumber, this._requestedDate,
                                                        false, this._ruleCode, this._requesterShifts.Count,
                                                        this._requestNotes);

            requesterRequest.data.SWR_Request_Cover_Clock_No = targetRequesterShift.ClockNo;

            requesterRequest.SaveRecord();

            if (requesterRequest.data.SWR_ID < 1)
            {
                throw new Exception(string.Format(
                    "Unable to save parent request for Swap for ClockNumber {0}", this._employee.EMP_ClockNumber));
            }

            //child request
            var targetRequest = new ShiftSwapRequest(targetRequesterShift.ClockNo, this._targetDate,
                                                     requesterRequest.data.SWR_For_Cover_Group, this._ruleCode,
                                                     targetEmployeeRequestedShiftNames.Count(), this._requestNotes);

            // The child request belongs to the partner, points back at the requester, and carries
            // the number of offered shifts.
            targetRequest.data.SWR_Request_Cover_Clock_No = requesterRequest.data.SWR_Clock_No;
            // The child can link to the parent at once; the parent gets the child's ID only
            // afterwards, because that ID exists only once the child is saved.
            targetRequest.data.SWR_Request_Swap_Link = requesterRequest.data.SWR_ID;
            targetRequest.SaveRecord();

            if (targetRequest.data.SWR_ID < 1)
            {
                throw new Exception(string.Format(
                    "Unable to save parent request for Swap for ClockNumber {0}", this._employee.EMP_ClockNumber));
            }

            //update parent request with child link id
            requesterRequest.data.SWR_Request_Swap_Link = targetRequest.data.SWR_ID;
            // This second save of the parent stores the child link; without it the link would
            // exist in one direction only.
            requesterRequest.SaveRecord();

            // save requester shifts for requester request
            foreach (var requesterShift in this._requesterShifts)
            {
                // Requester shifts attach to the parent request, and the offered shifts below
                // attach to the child.
                requesterShift.data.SWS_SWR_Id = requesterRequest.data.SWR_ID;
                requesterShift.SaveRecord();

                if (requesterShift.data.SWS_ID < 1)
                {
                    throw new Exception(
                        string.Format("Unable to save requester shifts for Swap for ClockNumber {0}",
                                      this._employee.EMP_ClockNumber));
                }
            }

            // save target's requester shifts ( requester in swap artefact ) for target request
            foreach (var targetEmployeeShift in targetEmployeeRequestedShifts)
            {
                targetEmployeeShift.data.SWS_SWR_Id = targetRequest.data.SWR_ID;
                targetEmployeeShift.SaveRecord();

                if (targetEmployeeShift.data.SWS_ID < 1)
                {
                    throw new Exception(
                        string.Format("Unable to save acceptor shifts for Swap for ClockNumber {0}",
                                      this._employee.EMP_ClockNumber));
                }
            }


            // save history records 
            var requestHistoryRecord = new ShiftSwapRequestsHistory(
                requesterRequest.data.SWR_ID, "Awaiting Acceptance",
                "Waiting for " + targetEmployeeDetails.FullName + " to accept or cancel this swap request.");

            // Each side gets its own history status: the requester waits for acceptance, while the
            // partner is asked to confirm or cancel.
            requestHistoryRecord.SaveRecord();

            if (requestHistoryRecord.data.SWH_ID < 1)
            {
                throw new Exception(
                    string.Format("Unable to save history record for parent swap request for ClockNumber {0}",
                                  this._employee.EMP_ClockNumber));
            }

            var targetHistoryRecord = new ShiftSwapRequestsHistory(
                targetRequest.data.SWR_ID, "Confirm or Cancel",
                this._employee.FullName + " is waiting for you to accept or cancel this swap request.");

            targetHistoryRecord.SaveRecord();

            if (targetHistoryRecord.data.SWH_ID < 1)
            {
                throw new Exception(
                    string.Format("Unable to save history record for child swap request for ClockNumber {0}",
                                  this._employee.EMP_ClockNumber));
            }

            // Both name lists have entries here, because any rejected shift stopped the request
            // earlier, so Aggregate always has items to join.
            ShiftSwapRequestRepository.Instance.SendTargettedSwapMessage(
                this._employee.EMP_ClockNumber, targetRequest.data.SWR_Clock_No, this._requestedDate, this._targetDate,
                this._requesterShiftNames.Aggregate((i, j) => i + ", " + j),
                targetEmployeeRequestedShiftNames.Aggregate((i, j) => i + ", " + j), this._requestNotes);

            #endregion
        }

        #endregion

    }
}
