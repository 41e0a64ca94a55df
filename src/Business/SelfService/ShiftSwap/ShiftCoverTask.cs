/*
 * Finishes one accepted shift swap or shift cover request through a shared singleton. Process runs
 * the work and, if anything throws, records a "Failed" history entry and emails both employees. In
 * every case it then asks the request to update its processing result. The request's latest
 * history entry picks the path. A "Declining" status becomes "Declined" entries and decline
 * emails. Any other status has its rule flags and exception periods gathered and is handed to
 * ProcessShiftSwapRequestAcceptance. A nonzero SWR_Request_Swap_Link marks a swap with a linked
 * second request, which is updated and reported alongside the first. Zero marks a cover.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;
using iTimeBusinessLayer.Repository.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public sealed class ShiftCoverTask
    {

        /// <summary>
        /// Private, so the only way to get an instance is through Instance or its setter.
        /// </summary>
        private ShiftCoverTask()
        {
        }

        private static object syncRoot = new Object();
        /// <summary>
        /// Volatile, so a thread that reads it outside the lock sees the object written inside the
        /// lock.
        /// </summary>
        private static volatile ShiftCoverTask instance;
        public static ShiftCoverTask Instance
        {
            get
            {
                // The first check skips the lock once the instance exists. The second check inside
                // the lock stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftCoverTask();
                        }
                    }
                }

                return instance;
            }
            // Replaces the shared instance directly without taking the lock, so every later caller
            // of Instance gets the assigned object, including null, which makes the next get
            // create a fresh one.
            set { instance = value; }
        }

        /// <summary>
        /// Returns true only when both ProcessRequest and UpdateProcessingResult finish without
        /// throwing. errorMessage stays null on success and otherwise collects the messages of
        /// whichever steps failed.
        /// </summary>
        public bool Process(ShiftSwapRequest processorRequest, out string errorMessage)
        {
            errorMessage = null;
            bool processResult = true;

            try
            {
                ProcessRequest(processorRequest);
            }
            catch (Exception exception)
            {
                // A null inner exception adds nothing, so an exception with message "X" and no
                // inner exception gives "X : ".
                errorMessage = exception.Message + " : " + exception.InnerException?.Message;
                processResult = false;

                // Only a SelfServiceException's message is passed on into the history notes and
                // emails; any other exception type adds no detail there. An exception thrown by
                // HandleException itself is not caught, so it leaves Process after the finally
                // block runs.
                HandleException(processorRequest, exception is SelfServiceException ? exception.Message : null);
            }
            finally
            {
                try
                {
                    // Runs whether processing succeeded or failed, so the request's result is
                    // updated on both paths.
                    processorRequest.UpdateProcessingResult();
                }
                catch (Exception ex)
                {
                    // Appended without a separator, so if both steps fail the two messages run
                    // together, e.g. "X : " followed by "Y : " gives "X : Y : ".
                    errorMessage += ex.Message + " : " + ex.InnerException?.Message;
                    processResult = false;
                }
            }

            return processResult;
        }

        /// <summary>
        /// Reads the request's latest history entry to choose between completing a decline and
        /// passing the acceptance on. Exceptions are left to the caller, which turns them into
        /// failure records.
        /// </summary>
        private void ProcessRequest(ShiftSwapRequest processorRequest)
        {
            // Fetched even when the link is 0; the result is only used on the linked-swap branch
            // below.
            ShiftSwapRequest secondRequest = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(processorRequest.data.SWR_Request_Swap_Link);
            ShiftSwapRequestsHistory requestorHistory = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(processorRequest.data.SWR_ID);
            // Built before the status check because both the decline emails and the acceptance
            // call need the approver.
            Users approvingUser = new Users(requestorHistory.data.SWH_Approving_User);

            if (requestorHistory.data.SWH_Status == "Declining")
            {
                requestorHistory.data.SWH_Status = "Declined";
                // Every history change in this class clears SWH_ID and stamps the current time
                // before SaveRecord.
                requestorHistory.data.SWH_ID = 0;
                requestorHistory.data.SWH_Timestamp_Date = DateTime.Now;
                requestorHistory.data.SWH_Notes = "Declined";

                requestorHistory.SaveRecord();

                // A nonzero link means a swap. The emails are then built from the linked request's
                // side, using its own link and cover clock number as the other party.
                if (processorRequest.data.SWR_Request_Swap_Link != 0)
                {
                    CreateFailureMessage(secondRequest.data.SWR_ID, secondRequest.data.SWR_Clock_No, processorRequest.data.SWR_Shift_Date, secondRequest.data.SWR_Request_Swap_Link, secondRequest.data.SWR_Request_Cover_Clock_No, secondRequest.data.SWR_Shift_Date, approvingUser, "Declined");

                    // Clears the linked request's processing flag so it is no longer marked as
                    // being processed.
                    secondRequest.data.SWR_Processing = false;
                    secondRequest.SaveRecord();

                    ShiftSwapRequestsHistory secondRequestsHistory = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(secondRequest.data.SWR_ID);
                    secondRequestsHistory.data.SWH_Status = "Declined";
                    secondRequestsHistory.data.SWH_ID = 0;
                    secondRequestsHistory.data.SWH_Timestamp_Date = DateTime.Now;
                    secondRequestsHistory.data.SWH_Notes = "Declined";

                    secondRequestsHistory.SaveRecord();
                }
                else
                {
                    // A cover has no second request, so the acceptor comes from the history's
                    // accepted-by clock number and the acceptor request id is 0, which makes
                    // CreateFailureMessage send cover emails.
                    CreateFailureMessage(processorRequest.data.SWR_ID, processorRequest.data.SWR_Clock_No, processorRequest.data.SWR_Shift_Date, 0, requestorHistory.data.SWH_Accepted_By_Clock_No, processorRequest.data.SWR_Shift_Date, approvingUser, "Declined");
                }

                // A decline ends here, so no rules are read and no acceptance is run.
                return;
            }

            // The rule code comes from the requesting employee and selects both the rule set and
            // the exception periods.
            int ruleCode = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(processorRequest.data.SWR_Clock_No).GetRuleCode();
            bool requestorIsPossibleEqually = false;
            bool acceptorIsPossibleEqually = false;

            // When the status is "Approving" the rule set is not read, so both flags stay false.
            if (requestorHistory.data.SWH_Status != "Approving")
            {
                List<SS_Rules> ruleset = SS_RulesRepository.Instance.GetRuleset(ruleCode);
                SS_Rules requestorSsRulesRule = SS_RulesRepository.Instance.GetSS_Rules(ruleset, "ShCovICR");
                SS_Rules acceptorSsRulesRule = SS_RulesRepository.Instance.GetSS_Rules(ruleset, "ShSwpICR");

                // A flag is true only when its rule exists and its value is exactly "1"; a missing
                // rule counts as false.
                requestorIsPossibleEqually = requestorSsRulesRule != null && requestorSsRulesRule.RuleValue == "1";
                acceptorIsPossibleEqually = acceptorSsRulesRule != null && acceptorSsRulesRule.RuleValue == "1";
            }

            // Exception periods are looked up for the requestor's rule code and the request's
            // shift date.
            List<SS_ExceptionPeriods> periods = SS_ExceptionPeriodsRepository.Instance.GetShiftSwapExceptions(ruleCode, processorRequest.data.SWR_Shift_Date);

            // The acceptor's clock number, the rule flags, the exception periods and whether the
            // status is "Approving" are all passed on, so the acceptance itself happens in that
            // call.
            ProcessShiftSwapRequestAcceptance.Instance.ShiftSwapRequestAcceptance(requestorHistory.data.SWH_Accepted_By_Clock_No, processorRequest.data.SWR_Shift_Date, processorRequest.data.SWR_ID, periods, requestorIsPossibleEqually, acceptorIsPossibleEqually, requestorHistory.data.SWH_Status == "Approving", approvingUser);
        }

        /// <summary>
        /// Records the failure in history and emails both parties. For a cover whose
        /// SWR_Request_Cover_Clock_No is 0, it also puts the request back to "Waiting" so it can be
        /// accepted again.
        /// </summary>
        private void HandleException(ShiftSwapRequest processorRequest, string exceptionMessage = null)
        {
            ShiftSwapRequestsHistory requestorHistory = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(processorRequest.data.SWR_ID);

            SessionEmployee sessionEmployee = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(requestorHistory.data.SWH_Accepted_By_Clock_No);
            Users approvingUser = null;
            // The approver stays null when no approving user is recorded. That is harmless here,
            // because the notes passed as the reason below never equal "Declined", so the error
            // emails that do not use the approver are always chosen.
            if (!String.IsNullOrWhiteSpace(requestorHistory.data.SWH_Approving_User))
            {
                approvingUser = new Users(requestorHistory.data.SWH_Approving_User);
            }

            // A second reference to the same object, so the changes below also change
            // requestorHistory.
            ShiftSwapRequestsHistory swapHistory = requestorHistory;
            swapHistory.data.SWH_Status = "Failed";
            swapHistory.data.SWH_ID = 0;
            swapHistory.data.SWH_Timestamp_Date = DateTime.Now;
            // The notes always begin with "Accepted by (", which is why CreateFailureMessage never
            // takes its "Declined" branch for these reasons.
            swapHistory.data.SWH_Notes = "Accepted by (" + sessionEmployee.FullName + ") on: " + swapHistory.data.SWH_Timestamp_Date.ToString() + " but the process failed to complete.";
            if (exceptionMessage != null)
            {
                swapHistory.data.SWH_Notes += " " + exceptionMessage;
            }
            swapHistory.SaveRecord();

            // Only a positive link is treated as a swap here, while ProcessRequest tests for any
            // nonzero link.
            if (processorRequest.data.SWR_Request_Swap_Link > 0)
            {
                ShiftSwapRequest secondRequest = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(processorRequest.data.SWR_Request_Swap_Link);
                ShiftSwapRequestsHistory secondRequestHistory = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(processorRequest.data.SWR_Request_Swap_Link);

                secondRequestHistory.data.SWH_Status = "Failed";
                secondRequestHistory.data.SWH_ID = 0;
                secondRequestHistory.data.SWH_Timestamp_Date = DateTime.Now;
                // Reuses the timestamp from the first history entry, so both failure notes show
                // the same time.
                secondRequestHistory.data.SWH_Notes = "Accepted by (" + sessionEmployee.FullName + ") on: " + swapHistory.data.SWH_Timestamp_Date.ToString() + " but the process failed to complete.";
                if (exceptionMessage != null)
                {
                    secondRequestHistory.data.SWH_Notes += " " + exceptionMessage;
                }
                secondRequestHistory.SaveRecord();

                // The requestor's own cover clock number is used as the acceptor. The linked
                // request's id makes CreateFailureMessage send swap emails, and the linked
                // history's notes become the reason text.
                CreateFailureMessage(processorRequest.data.SWR_ID, processorRequest.data.SWR_Clock_No, processorRequest.data.SWR_Shift_Date, processorRequest.data.SWR_Request_Swap_Link, processorRequest.data.SWR_Request_Cover_Clock_No, secondRequest.data.SWR_Shift_Date, approvingUser, secondRequestHistory.data.SWH_Notes);
            }
            else
            {
                // swapHistory is the same object as the reset below, so the email is built first,
                // while it still holds the acceptor and the failure notes.
                CreateFailureMessage(processorRequest.data.SWR_ID, processorRequest.data.SWR_Clock_No, processorRequest.data.SWR_Shift_Date, 0, swapHistory.data.SWH_Accepted_By_Clock_No, processorRequest.data.SWR_Shift_Date, approvingUser, swapHistory.data.SWH_Notes);

                // The history object is reset only when the request names no cover clock number.
                if (processorRequest.data.SWR_Request_Cover_Clock_No == 0)
                {
                    //If cover request then after failure reset the request to original state
                    ShiftSwapRequestsHistory resetHistory = requestorHistory;
                    resetHistory.data.SWH_Status = "Waiting";
                    resetHistory.data.SWH_Timestamp_Date = DateTime.Now;
                    // Clearing the acceptor and notes makes the entry look unaccepted again.
                    resetHistory.data.SWH_Accepted_By_Clock_No = 0;
                    resetHistory.data.SWH_Notes = null;
                    resetHistory.SaveRecord();
                }
            }

        }

        /// <summary>
        /// Turns clock numbers and request ids into employees and shift codes, then picks one of
        /// four email pairs. The reason decides declined or error: only the exact string "Declined"
        /// counts as a decline. The acceptor request id decides swap or cover: a value above 0
        /// means swap.
        /// </summary>
        private void CreateFailureMessage(int requestId, int requesterClockNo, DateTime requestShiftDate, int acceptorRequestId, int acceptorClockNo, DateTime acceptorShiftDate, Users approver, string reason)
        {
            List<string> requestShiftNames = new List<string>();
            List<string> swapShiftNames = new List<string>();

            SessionEmployee requestorEmployee = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(requesterClockNo);
            SessionEmployee acceptorEmployee = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(acceptorClockNo);
            // Each request shift adds its SWS_Key_WKD_Code. The emails join these with commas, so
            // codes A and B appear as "A, B".
            List<ShiftSwapRequestShift> requestShifts = ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(requestId);
            foreach (ShiftSwapRequestShift shift in requestShifts)
            {
                requestShiftNames.Add(shift.data.SWS_Key_WKD_Code);
            }
            // For a cover there is no acceptor request, so swapShiftNames stays empty and is not
            // used.
            if (acceptorRequestId > 0)
            {
                //Swap
                List<ShiftSwapRequestShift> acceptorShifts = ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(acceptorRequestId);
                foreach (ShiftSwapRequestShift shift in acceptorShifts)
                {
                    swapShiftNames.Add(shift.data.SWS_Key_WKD_Code);
                }
            }

            // Equals is called on reason, so a null reason would throw here.
            if (reason.Equals("Declined"))
            {
                if (acceptorRequestId > 0)
                {
                    //Swap
                    DeclinedSwap(approver, requestorEmployee, acceptorEmployee, requestShiftDate, requestShiftNames, acceptorShiftDate, swapShiftNames);
                }
                else
                {
                    DeclinedCover(approver, requestorEmployee, acceptorEmployee, requestShiftDate, requestShiftNames);
                }
            }
            else
            {
                if (acceptorRequestId > 0)
                {
                    //Swap
                    ErrorSwap(requestorEmployee, acceptorEmployee, requestShiftDate, requestShiftNames, acceptorShiftDate, swapShiftNames, reason);
                }
                else
                {
                    ErrorCover(requestorEmployee, acceptorEmployee, requestShiftDate, requestShiftNames, reason);
                }
            }

        }

        /// <summary>
        /// Sends two decline emails, one to the requestor and one to the acceptor. Both are
        /// authored by the approver's user name, so approver must not be null on this path.
        /// </summary>
        private void DeclinedSwap(Users approver, SessionEmployee requestorEmployee, SessionEmployee acceptorEmployee, DateTime requestShiftDate, List<string> requestShiftNames, DateTime acceptorShiftDate, List<string> swapShiftNames)
        {
            SS_Message swapRequesterMessage = new SS_Message();
            swapRequesterMessage.data.SSM_Recipient_ClockNumber = requestorEmployee.data.EMP_ClockNumber;
            swapRequesterMessage.data.SSM_Subject = "Approver: " + approver.data.USR_Full_Name + " has declined " + acceptorEmployee.FullName + "'s request to swap shifts with you on: " + requestShiftDate.ToShortDateString();
            swapRequesterMessage.data.SSM_Body = "<p>" + approver.data.USR_Full_Name + " has declined the request by " + acceptorEmployee.FullName + " to swap shift(s): " + string.Join(", ", requestShiftNames) + " with you for: " + string.Join(", ", swapShiftNames) + " on: " + acceptorShiftDate.ToShortDateString() + "</p>";
            swapRequesterMessage.data.SSM_Author_UserName = approver.data.USR_Name;
            swapRequesterMessage.CreateAsEmail();

            SS_Message acceptingSwapMessage = new SS_Message();
            acceptingSwapMessage.data.SSM_Recipient_ClockNumber = acceptorEmployee.data.EMP_ClockNumber;
            acceptingSwapMessage.data.SSM_Subject = "Approver: " + approver.data.USR_Full_Name + " has declined your request to swap shifts with " + requestorEmployee.FullName + " on: " + requestShiftDate.ToShortDateString();
            acceptingSwapMessage.data.SSM_Body = "<p>" + approver.data.USR_Full_Name + " has declined your offer to swap shift(s): " + string.Join(", ", swapShiftNames) + " with: " + requestorEmployee.FullName + " for shift(s): " + string.Join(", ", requestShiftNames) + " on: " + acceptorShiftDate.ToShortDateString() + "</p>";
            acceptingSwapMessage.data.SSM_Author_UserName = approver.data.USR_Name;
            acceptingSwapMessage.CreateAsEmail();
        }

        /// <summary>
        /// Sends the cover decline emails to both employees. The approver's user name is the
        /// author, so approver must not be null here either.
        /// </summary>
        private void DeclinedCover(Users approver, SessionEmployee requestorEmployee, SessionEmployee acceptorEmployee, DateTime requestShiftDate, List<string> requestShiftNames)
        {
            SS_Message swapRequesterMessage = new SS_Message();
            swapRequesterMessage.data.SSM_Recipient_ClockNumber = requestorEmployee.data.EMP_ClockNumber;
            swapRequesterMessage.data.SSM_Subject = "Approver: " + approver.data.USR_Full_Name + " has declined " + acceptorEmployee.FullName + "'s request to cover your shift on: " + requestShiftDate.ToShortDateString();
            swapRequesterMessage.data.SSM_Body = "<p>" + approver.data.USR_Full_Name + " has declined a request to cover shift(s): " + string.Join(", ", requestShiftNames) + " by: " + acceptorEmployee?.FullName + " on " + requestShiftDate.ToShortDateString();
            swapRequesterMessage.data.SSM_Author_UserName = approver.data.USR_Name;
            swapRequesterMessage.CreateAsEmail();

            SS_Message swapAcceptorMessage = new SS_Message();
            swapAcceptorMessage.data.SSM_Recipient_ClockNumber = acceptorEmployee.data.EMP_ClockNumber;
            swapAcceptorMessage.data.SSM_Subject = "Approver: " + approver.data.USR_Full_Name + " has declined your offer to cover " + requestorEmployee.FullName + "'s shift(s) on: " + requestShiftDate.ToShortDateString();
            swapAcceptorMessage.data.SSM_Body = "<p>" + approver.data.USR_Full_Name + " has declined your request to cover shift(s): " + string.Join(", ", requestShiftNames) + " for " + requestorEmployee?.FullName + " on: " + requestShiftDate.ToShortDateString() + "</p>";
            swapAcceptorMessage.data.SSM_Author_UserName = approver.data.USR_Name;
            swapAcceptorMessage.CreateAsEmail();
        }

        /// <summary>
        /// Sends the swap failure emails with the reason appended. No author is set, so this path
        /// does not need an approver.
        /// </summary>
        private void ErrorSwap(SessionEmployee requestorEmployee, SessionEmployee acceptorEmployee, DateTime requestShiftDate, List<string> requestShiftNames, DateTime acceptorShiftDate, List<string> swapShiftNames, string reason)
        {
            SS_Message swapRequesterMessage = new SS_Message();
            swapRequesterMessage.data.SSM_Recipient_ClockNumber = requestorEmployee.data.EMP_ClockNumber;
            swapRequesterMessage.data.SSM_Subject = acceptorEmployee.FullName + "'s acceptance to swap shifts with you on: " + requestShiftDate.ToShortDateString() + " has failed.";
            swapRequesterMessage.data.SSM_Body = "<p>" + acceptorEmployee.FullName + "'s acceptance to swap shift(s): " + string.Join(", ", requestShiftNames) + " with you for: " + string.Join(", ", swapShiftNames) + " on: " + acceptorShiftDate.ToShortDateString() + " has failed with: " + reason + "</p>";
            swapRequesterMessage.CreateAsEmail();

            SS_Message acceptingSwapMessage = new SS_Message();
            acceptingSwapMessage.data.SSM_Recipient_ClockNumber = acceptorEmployee.data.EMP_ClockNumber;
            acceptingSwapMessage.data.SSM_Subject = "Your acceptance to swap shifts with: " + requestorEmployee.FullName + " on: " + requestShiftDate.ToShortDateString() + " has failed.";
            acceptingSwapMessage.data.SSM_Body = "<p>Your acceptance to swap shift(s): " + string.Join(",", swapShiftNames) + " with: " + requestorEmployee.FullName + " for shift(s): " + string.Join(", ", requestShiftNames) + " on: " + acceptorShiftDate.ToShortDateString() + " has failed with: " + reason + "</p>";
            acceptingSwapMessage.CreateAsEmail();
        }

        /// <summary>
        /// Sends the cover failure emails with the reason appended. No approver is used, matching
        /// the null approver HandleException may pass in.
        /// </summary>
        private void ErrorCover(SessionEmployee requestorEmployee, SessionEmployee acceptorEmployee, DateTime requestShiftDate, List<string> requestShiftNames, string reason)
        {
            SS_Message swapRequesterMessage = new SS_Message();
            swapRequesterMessage.data.SSM_Recipient_ClockNumber = requestorEmployee.data.EMP_ClockNumber;
            swapRequesterMessage.data.SSM_Subject = acceptorEmployee.FullName + "'s acceptance to cover your shift on: " + requestShiftDate.ToShortDateString() + " has failed.";
            swapRequesterMessage.data.SSM_Body = "<p>" + acceptorEmployee.FullName + "'s acceptance to cover your shift(s): " + string.Join(", ", requestShiftNames) + " on " + requestShiftDate.ToShortDateString() + " has failed with: " + reason + "</p>";
            swapRequesterMessage.CreateAsEmail();

            SS_Message swapAcceptorMessage = new SS_Message();
            swapAcceptorMessage.data.SSM_Recipient_ClockNumber = acceptorEmployee.data.EMP_ClockNumber;
            swapAcceptorMessage.data.SSM_Subject = "Your offer to cover " + requestorEmployee.FullName + "'s shift(s) on: " + requestShiftDate.ToShortDateString() + " has failed";
            swapAcceptorMessage.data.SSM_Body = "<p>Your offer to cover shift(s): " + string.Join(", ", requestShiftNames) + " for " + requestorEmployee?.FullName + " on: " + requestShiftDate.ToShortDateString() + " has failed with: " + reason + "</p>";
            swapAcceptorMessage.CreateAsEmail();
        }

    }
}
