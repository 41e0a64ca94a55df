/*
 * Accepts a shift cover or shift swap request and, when the rulings allow it, moves shifts between
 * the two employees' days, writes daily notes, sends messages and records history. The public
 * entry point checks the request, the dates and shift collisions, and runs each exception period
 * through the repository rules. It then loads the ruleset and its default shift and takes the
 * cover branch (no swap link) or the swap branch (linked request). ValidateCoverShifts and
 * ValidateSwapShifts build the day each employee would end up with and test it per exception
 * period. CreateNewShiftOnDay, RemoveSwapShiftsFromDay and DeleteAllShiftsForDay make the schedule
 * changes through ScheduleShifts, and each completed outcome ends in a history record; failed
 * checks throw before any schedule is changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using iTimeBusinessLayer.Repository.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    /// <summary>
    /// Only one instance exists and it is reached through Instance. The class keeps no fields apart
    /// from the singleton pair, so each call works only on its own parameters, locals and the
    /// repository singletons.
    /// </summary>
    public sealed class ProcessShiftSwapRequestAcceptance
    {
        #region Singleton

        /// <summary>
        /// Private so that no code outside the class can create a second instance; Instance is the
        /// only way in.
        /// </summary>
        private ProcessShiftSwapRequestAcceptance() { }

        /// <summary>
        /// Marked volatile so a thread reading the field outside the lock sees a fully created
        /// instance; the double-checked creation below depends on that.
        /// </summary>
        private static volatile ProcessShiftSwapRequestAcceptance instance;
        /// <summary>
        /// Lock object used only while the first instance is being created; later reads never take
        /// it.
        /// </summary>
        private static object syncRoot = new object();

        public static ProcessShiftSwapRequestAcceptance Instance
        {
            get
            {
                // First check without the lock, so once the instance exists every later call
                // returns it without locking.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Second check inside the lock: when two threads both saw null above, the
                        // one that enters second finds the instance already set and does not
                        // replace it.
                        if (instance == null)
                            instance = new ProcessShiftSwapRequestAcceptance();
                    }
                }

                // Returns the same object on every call after the first.
                return instance;
            }
        }

        #endregion Singleton

        /// <summary>
        /// Method to action a cover request, swap request or a linked cover/swap request
        /// </summary>
        /// <param name="acceptorClockNo"> The acceptors clock number</param>
        /// <param name="shiftDate"> The shift date of the original shift(s)</param>
        /// <param name="SWR_Id"> The ID of the cover/swap request being accepted</param>
        public void ShiftSwapRequestAcceptance(int acceptorClockNo, DateTime shiftDate, int SWR_Id, List<SS_ExceptionPeriods> ShiftSwapExceptionPeriods, bool requiresApprovalCover, bool requiresApprovalSwap, bool approving, Users approver)
        {
            //check the acceptor signing in, this is the current logged in person.
            Employees acceptor = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(acceptorClockNo);

            //check the first record to find out the requesting employees clock number.
            ShiftSwapRequest sswr = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(SWR_Id);
            //get the shift(s) that requester is currently on for their date
            Employees requestor = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(sswr.data.SWR_Clock_No);
            // The requestor's shift sets for the request date in swap form. Later steps look them
            // up by shift code to find the set each requested shift refers to, and the found
            // objects have their ClockNo changed in place when shifts move.
            List<ShiftSetForSwap> requestershsets = ShiftSetForSwapRepository.Instance.FromClockNumberForDates(sswr.data.SWR_Clock_No, sswr.data.SWR_Shift_Date, sswr.data.SWR_Shift_Date);
            // The shifts named in this request, each with a working-day code and the request ID.
            // In a cover the acceptor takes them; in a swap they go to the acceptor while the
            // linked request's shifts go back to the requestor.
            List<ShiftSwapRequestShift> requestShifts = ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(sswr.data.SWR_ID);
            // Stays null for a cover; set only when the request has a swap link above zero.
            List<ShiftSwapRequestShift> acceptShifts = null;
            // Stays null for a cover and for a link that is zero or below.
            ShiftSwapRequest linksr = null;
            // Collects error text from the exception-period checks; replaced later by each
            // branch's own validation output.
            List<string> errors = new List<string>();

            // With no periods the loop below would not run and the ruling would stay at Allow, so
            // an empty or null list is refused outright.
            if (ShiftSwapExceptionPeriods == null || ShiftSwapExceptionPeriods.Count == 0)
            {
                throw new SelfServiceException("No Exception Periods found.");
            }
                
            //Validation RI#
            if (acceptorClockNo < 1 || shiftDate != sswr.data.SWR_Shift_Date || shiftDate < DateTime.Today || shiftDate > DateTime.Today.AddDays(365) || SWR_Id < 1)
            {
                // Requires a clock number and request ID of at least 1, a shift date equal to the
                // request's date, and a date from today up to 365 days ahead. A request for
                // yesterday fails, one exactly 365 days ahead passes, and one 366 days ahead
                // fails.
                throw new SelfServiceException(string.Format("Invalid ClockNo - {0} or ShiftDate not in range - {1} or Invalid Request Record.", acceptorClockNo, shiftDate.ToShortDateString()));
            }

            // A link above zero marks a swap: this request is paired with a second request that
            // holds the acceptor's side of the exchange.
            if (sswr.data.SWR_Request_Swap_Link > 0)
            {
                //get the linked request and validate it
                linksr = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(sswr.data.SWR_Request_Swap_Link);
                // The linked request needs its own valid clock number and a date in the same
                // window; its date may differ from the first request's date, which gives the
                // different-day swap below.
                if (linksr.data.SWR_Clock_No < 1 || linksr.data.SWR_Shift_Date < DateTime.Today || linksr.data.SWR_Shift_Date > DateTime.Today.AddDays(365))
                {
                    throw new SelfServiceException(string.Format("Invalid ClockNo - {0} or ShiftDate not in range - {1} or Invalid Request Record.", linksr.data.SWR_Clock_No, linksr.data.SWR_Shift_Date.ToShortDateString()));
                }

                // The linked request's shifts, which the requestor takes over in the swap.
                acceptShifts = ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(sswr.data.SWR_Request_Swap_Link);

                //check that neither employee is already assigned the shift(s) they would take on
                List<ShiftSets> requestorCollisions = ShiftSetsRepository.Instance.CollisionsForClockNumberOnDay(requestor.data.EMP_ClockNumber, linksr.data.SWR_Shift_Date, acceptShifts.Select(x => x.data.SWS_Key_WKD_Code), null);
                // Each employee is tested against the shifts they would receive: the requestor
                // against the linked shifts on the linked date, and the acceptor against the
                // requested shifts on the request date. A null last argument is passed here, while
                // the cover branch passes the acceptor's current sets.
                List<ShiftSets> acceptorCollisions = ShiftSetsRepository.Instance.CollisionsForClockNumberOnDay(acceptor.data.EMP_ClockNumber, sswr.data.SWR_Shift_Date, requestShifts.Select(x => x.data.SWS_Key_WKD_Code), null);
                // Builds one message for both sides so both collisions are reported together. When
                // both collide the text reads "A is already assigned shift(s) X on that day. B is
                // already assigned shift(s) Y on that day."
                string collisionError = null;
                if (requestorCollisions.Count > 0)
                {
                    collisionError = requestor.FullName + " is already assigned shift(s) " + string.Join(", ", requestorCollisions.Select(x => x.data.Shift_Code)) + " on that day.";
                }
                if (acceptorCollisions.Count > 0)
                {
                    // The space goes in only when the requestor's part exists, so a message about
                    // the acceptor alone starts with no leading space.
                    if (collisionError != null)
                    {
                        collisionError += " ";
                    }
                    collisionError = collisionError + acceptor.FullName + " is already assigned shift(s) " + string.Join(", ", acceptorCollisions.Select(x => x.data.Shift_Code)) + " on that day.";
                }
                if (collisionError != null)
                {
                    // Thrown before anything is written, so a colliding swap leaves both schedules
                    // and the request records unchanged.
                    throw new SelfServiceException(collisionError);
                }
            }
            else
            {
                //check that the acceptor is not already assigned the shift(s) to cover
                // The acceptor's own shifts: a request to the whole cover group has no cover clock
                // number (0), whose shifts would be none.
                List<ShiftSets> coverShiftSets = ShiftSetsRepository.Instance.FromClockNumberForDates(acceptorClockNo, sswr.data.SWR_Shift_Date, sswr.data.SWR_Shift_Date);
                // Checks the requested shift codes against the acceptor's day on the request date,
                // using the sets loaded just above.
                List<ShiftSets> collisions = ShiftSetsRepository.Instance.CollisionsForClockNumberOnDay(acceptorClockNo, sswr.data.SWR_Shift_Date, requestShifts.Select(x => x.data.SWS_Key_WKD_Code), coverShiftSets);
                if (collisions.Count > 0)
                {
                    // Colliding shift codes are joined with ", ", so two clashes read "X, Y".
                    throw new SelfServiceException(acceptor.FullName + " is already assigned shift(s) " + string.Join(", ", collisions.Select(x => x.data.Shift_Code)) + " on that day.");
                }
            }

            //validate the request against the exception periods
            SS_ExceptionPeriods.ExceptionRuling ruling = SS_ExceptionPeriods.ExceptionRuling.Allow;
            // Receives the error text from each exception-period check through the out parameter.
            string error = string.Empty;
            // Each period's ruling for the requestor on shiftDate is folded into the running
            // ruling through MakeDecision. The check inside the loop throws at the first period
            // that gives error text or a deny ruling, so later periods are not run.
            foreach (SS_ExceptionPeriods sscEp in ShiftSwapExceptionPeriods)
            {
                ruling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(ruling, SS_ExceptionPeriodsRepository.Instance.ValidateShiftSwapRequest(requestor.data.EMP_ClockNumber, shiftDate, sscEp, out error, null, null, null, true));
                if (!string.IsNullOrWhiteSpace(error))
                {
                    // Only non-blank error text is kept, so a deny ruling with no text gives an
                    // exception whose message is an empty string.
                    errors.Add(error);
                }

                // Both deny rulings stop the acceptance; Allow and AllowByException carry on to
                // the next period.
                if (errors.Count() > 0 || ruling == SS_ExceptionPeriods.ExceptionRuling.Deny || ruling == SS_ExceptionPeriods.ExceptionRuling.DenyByException)
                {
                    // Error texts gathered so far are joined with "; ".
                    throw new SelfServiceException(String.Join("; ", errors));
                }
            }

            //Get Ruleset for company
            List<SS_Rules> rules = SS_RulesRepository.Instance.GetRuleset(requestor.GetRuleCode(null));

            //Get default shift code
            SS_Rules DefaultShiftRule = SS_RulesRepository.Instance.GetSS_Rules(rules, "ShCovWKDCode");
            // The working day named by the default-shift rule, looked up within the requestor's
            // company. After this block it is never null, because a missing rule and an unknown
            // code both throw. The cover branch and the different-day swap use its code as the
            // replacement shift.
            WorkingDays defShift = null;
            if (DefaultShiftRule != null)
            {
                defShift = WorkingDaysRepository.Instance.GetFromCodeWithinCompany(requestor.data.EMP_CMP_Code, DefaultShiftRule.RuleValue);

                if (defShift == null)
                {
                    // Reached when the rule exists but its value names no working day in the
                    // requestor's company.
                    throw new SelfServiceException("The ruleset you are on has a default shift that is not available for your company.");
                }
            }
            else
            {
                throw new SelfServiceException("The ruleset you are on has no default shift configured.");
            }

            //get the latest history record for the request
            ShiftSwapRequestsHistory requestHistory = ShiftSwapRequestsHistoryRepository.Instance.GetLatestHistoryForRequest(sswr.data.SWR_ID);
            // Only a link of exactly zero selects cover. Any other value goes to the swap branch
            // below, including a negative one: that skips the linked checks above, leaves linksr
            // null and is rejected there. The history loaded just above supplies the approving
            // user copied into the Processed records.
            if (sswr.data.SWR_Request_Swap_Link == 0)
            {
                #region Cover
                // Collects working-day names across the loop for the notes and messages; two
                // shifts give "Early, Late".
                string shftNames = "";
                errors = new List<string>();

                SS_Rules ICR = SS_RulesRepository.Instance.GetSS_Rules(rules, "ShCovICR");
                // A rule value of "2" turns cover off; a missing rule or any other value lets
                // cover proceed.
                if (ICR != null && ICR.RuleValue == "2")
                {
                    throw new SelfServiceException("Shift Cover is disabled.");
                }

                // The cover check result is combined with the ruling reached in the
                // exception-period loop, and its errors replace the list through the out
                // parameter.
                ruling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(ruling, ValidateCoverShifts(acceptorClockNo, sswr.data.SWR_Shift_Date, requestShifts, requestershsets, ShiftSwapExceptionPeriods, out errors));

                // Throwing here also ensures that every requested shift matched an Allow_Swap set
                // in requestershsets, because ValidateCoverShifts adds an error otherwise. The
                // loop below depends on that when it uses the lookup result.
                if (errors.Count() > 0 || ruling == SS_ExceptionPeriods.ExceptionRuling.Deny || ruling == SS_ExceptionPeriods.ExceptionRuling.DenyByException)
                {
                    throw new SelfServiceException(String.Join("; ", errors));
                }

                /*Are we approving?*/
                bool approved = (ruling == SS_ExceptionPeriods.ExceptionRuling.Allow && !requiresApprovalCover) || ruling == SS_ExceptionPeriods.ExceptionRuling.AllowByException || approving;
                // The loop runs even when not approved, because the messages need shftNames.
                // Approval needs Allow with no cover approval required, or AllowByException, or
                // approving. For example, Allow with approval required and approving false is not
                // approved, so no schedule changes are made and the request waits.
                foreach (ShiftSwapRequestShift processShift in requestShifts)
                {
                    //get the corresponding setforswap for the new cover shift
                    ShiftSetForSwap ss = requestershsets.FirstOrDefault(ss1 => ss1.data.Shift_Code == processShift.data.SWS_Key_WKD_Code);

                    //get the working day for the shift
                    WorkingDays workingDay = WorkingDaysRepository.Instance.GetWorkingDayByCode(processShift.data.SWS_Key_WKD_Code);
                    if (!string.IsNullOrWhiteSpace(shftNames))
                    {
                        shftNames += ", ";
                    }
                    // The name is appended before the schedule changes, so the requestor's note
                    // written on the second pass lists both the first and the second shift names.
                    shftNames += workingDay.data.WKD_Name;

                    if (approved)
                    {
                        // Reassigns the requestor's set object to the acceptor so that
                        // ScheduleShiftsForDay places it on the acceptor's day; the object inside
                        // requestershsets changes too.
                        ss.data.ClockNo = acceptorClockNo;
                        // The acceptor's call reports this flag, but the acceptor note below is
                        // written whatever it says.
                        bool shiftTimesModified = false;

                        /*Handle acceptor*/
                        //schedule the shift for the acceptor, with the createshifts boolean set to true
                        new ScheduleShifts().ScheduleShiftsForDay(acceptorClockNo, acceptor.data.EMP_CMP_Code, shiftDate, acceptor.data.EMP_ROT_Code, true, (ShiftSets)ss, string.Empty, string.Empty, new List<string>(), out shiftTimesModified);
                        //create the audit record for the acceptor to say that they have accepted the shift(s) in question
                        string notestr = "SelfService - Employee: " + acceptor.FullName + " has accepted to do the shift: " + workingDay.data.WKD_Name + " for employee: " + requestor.FullName;
                        // Filed under the acceptor's clock number, the shift code and the request
                        // ID taken from the request shift.
                        Daily_NotesRepository.Instance.CreateDailyNotes(acceptorClockNo, shiftDate, ss.data.Shift_Code, "SWR", "Acceptor", processShift.data.SWS_SWR_Id, "Self Service", notestr);

                        /*Handle requestor*/
                        // is this cover? schedule the default shift for the requester
                        new ScheduleShifts().ScheduleShiftsForDay(sswr.data.SWR_Clock_No, requestor.data.EMP_CMP_Code, shiftDate, requestor.data.EMP_ROT_Code, true, null, processShift.data.SWS_Key_WKD_Code, defShift.data.WKD_Code, new List<string>(), out shiftTimesModified);
                        // The call above passes the requested code and the default shift code,
                        // swapping that shift for the default on the requestor's day; the
                        // requestor note is written only when the call reports that shift times
                        // changed.
                        if (shiftTimesModified)
                        {
                            //create the audit record for the requester to say that the shift(s) are now being covered by the acceptor
                            notestr = "SelfService - Employee: " + requestor.FullName + " is no longer doing shift(s): " + shftNames + ". They will be done by employee: " + acceptor.FullName;
                            // Filed against the default shift code, which is now the shift on the
                            // requestor's day.
                            Daily_NotesRepository.Instance.CreateDailyNotes(sswr.data.SWR_Clock_No, shiftDate, defShift.data.WKD_Code, "SWR", "Requester", processShift.data.SWS_SWR_Id, "Self Service", notestr);
                        }
                    }//is approved
                }//foreach request shift

                //Cater for grouped cover requests
                if (approved)
                {
                    // False marks the request as not waiting, so the requestor and acceptor
                    // messages carry either no note or the approved-by note when approving is set.
                    CreateCoverAcceptanceMessageForRequestor(requestor, shiftDate, shftNames, acceptor, false, approving, approver);
                    CreateCoverAcceptanceMessageForAcceptor(requestor, shiftDate, shftNames, acceptor, false, approving, approver);
                    // The manager receives the automatic-approval notice only on this path; the
                    // waiting path sends the approver notice instead.
                    CreateCoverAcceptanceMessageForManager(requestor, shiftDate, shftNames, acceptor);

                    //cancel any other grouped cover requests and create messages
                    CancelAnyGroupedCoverRequests(sswr, shiftDate, shftNames, acceptor);

                    #region History Records
                    //Create a history record for processing?
                    CreateShiftSwapHistoryRecord(SWR_Id, "Processed", acceptorClockNo, "Processed Successfully", requestHistory.data.SWH_Approving_User);
                    #endregion History Records
                }
                else
                {
                    // Waiting path: the loop above made no schedule changes, and the history
                    // record is written without an approving user.
                    CreateCoverAcceptanceMessageForRequestor(requestor, shiftDate, shftNames, acceptor, true, approving, approver);
                    CreateCoverAcceptanceMessageForAcceptor(requestor, shiftDate, shftNames, acceptor, true, approving, approver);
                    CreateCoverAcceptanceMessageForApprover(requestor, shiftDate, shftNames, acceptor);

                    #region History Records
                    //Create a history record for waiting approval?
                    CreateShiftSwapHistoryRecord(SWR_Id, "Waiting Approval", acceptorClockNo, "Waiting Approval");
                    #endregion History Records
                }
                #endregion Cover
            }//is cover


            //check the second record to find out the linked employees clock number.
            if (sswr.data.SWR_Request_Swap_Link != 0)
            {
                #region Swap
                // Reached with linksr null only when the link is below zero, because any positive
                // link was loaded and checked earlier.
                if (linksr == null)
                {
                    // Thrown as a plain Exception rather than a SelfServiceException.
                    throw new Exception("The linked record with ID: " + sswr.data.SWR_Request_Swap_Link + " does not exist.");
                }

                // Cleared here; ValidateSwapShifts also hands back a new list through its out
                // parameter.
                errors = new List<string>();

                SS_Rules ICR = SS_RulesRepository.Instance.GetSS_Rules(rules, "ShSwpICR");
                // A value of "2" for the swap rule turns swaps off; a missing rule or any other
                // value lets the swap proceed.
                if (ICR != null && ICR.RuleValue == "2")
                {
                    throw new SelfServiceException("Shift Swaps are disabled.");
                }

                //get the shift(s) that the acceptor is currently on for the day of the swap
                List<ShiftSetForSwap> acceptorshsets = ShiftSetForSwapRepository.Instance.FromClockNumberForDates(linksr.data.SWR_Clock_No, linksr.data.SWR_Shift_Date, linksr.data.SWR_Shift_Date);

                // acceptorshsets above is loaded for the linked request's own clock number and
                // date, the side the requestor takes on. The swap check result is combined with
                // the exception-period ruling.
                ruling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(ruling, ValidateSwapShifts(acceptorClockNo, acceptor.FullName, linksr.data.SWR_Shift_Date, sswr.data.SWR_Clock_No, requestor.FullName, sswr.data.SWR_Shift_Date, requestShifts, acceptShifts, requestershsets, acceptorshsets, ShiftSwapExceptionPeriods, out errors));

                // As with cover, throwing here ensures that every request and accept shift matched
                // an Allow_Swap set, which CreateNewShiftOnDay needs when it uses the lookup
                // result.
                if (errors.Count() > 0 || ruling == SS_ExceptionPeriods.ExceptionRuling.Deny || ruling == SS_ExceptionPeriods.ExceptionRuling.DenyByException)
                {
                    throw new SelfServiceException(String.Join("; ", errors));
                }

                // Names are joined with " / ", which is added only once the string holds a name,
                // so two shifts read "Early / Late".
                string shftNamesReq = "";
                foreach (ShiftSwapRequestShift processShift in requestShifts)
                {
                    //get the working day for the shift in the request
                    WorkingDays workingDay = WorkingDaysRepository.Instance.GetWorkingDayByCode(processShift.data.SWS_Key_WKD_Code);
                    shftNamesReq += (!string.IsNullOrWhiteSpace(shftNamesReq) ? " / " : "") + workingDay.data.WKD_Name;
                }

                string shftNamesAcc = "";
                foreach (ShiftSwapRequestShift acceptShift in acceptShifts)
                {
                    //get the working day for the shift in the request
                    WorkingDays acceptWorkingDay = WorkingDaysRepository.Instance.GetWorkingDayByCode(acceptShift.data.SWS_Key_WKD_Code);
                    shftNamesAcc += (!string.IsNullOrWhiteSpace(shftNamesAcc) ? " / " : "") + acceptWorkingDay.data.WKD_Name;
                }

                /*Perform Swap if valid*/
                bool approved = (ruling == SS_ExceptionPeriods.ExceptionRuling.Allow && !requiresApprovalSwap) || ruling == SS_ExceptionPeriods.ExceptionRuling.AllowByException || approving;
                // Same approval test as cover, but using the swap approval flag.
                if (approved)
                {
                    #region Approve

                    /*Handle Shifts*/
                    if (sswr.data.SWR_Shift_Date == linksr.data.SWR_Shift_Date)
                    {
                        //SIMPLE CASE - ON THE SAME DAY
                        try
                        {
                            //Remove all swap shifts from the day so that we can work with a clean day
                            List<string> removedShifts = acceptShifts.Select(rs => rs.data.SWS_Key_WKD_Code).ToList();
                            // Same-day order: remove the acceptor's outgoing shifts, put the
                            // requested shifts on the acceptor, remove the requestor's outgoing
                            // shifts, then put the linked shifts on the requestor. Each employee's
                            // outgoing shifts come off before the incoming ones go on.
                            bool shiftTimesModified = false;
                            // Passes the outgoing codes as the removal list and no set to add.
                            new ScheduleShifts().ScheduleShiftsForDay(acceptorClockNo, acceptor.data.EMP_CMP_Code, linksr.data.SWR_Shift_Date, acceptor.data.EMP_ROT_Code, true, null, string.Empty, string.Empty, removedShifts, out shiftTimesModified);

                            //do the actual swap on the same day as it stands
                            CreateNewShiftOnDay(acceptorClockNo, acceptor.FullName, sswr.data.SWR_Clock_No, requestor.FullName, linksr.data.SWR_Shift_Date, acceptor.data.EMP_CMP_Code, acceptor.data.EMP_ROT_Code, false, requestShifts, requestershsets);

                            // The same variable is reused for the requestor's outgoing codes
                            // before the requestor's removal call.
                            removedShifts = requestShifts.Select(rs => rs.data.SWS_Key_WKD_Code).ToList();
                            shiftTimesModified = false;
                            new ScheduleShifts().ScheduleShiftsForDay(sswr.data.SWR_Clock_No, requestor.data.EMP_CMP_Code, sswr.data.SWR_Shift_Date, requestor.data.EMP_ROT_Code, true, null, string.Empty, string.Empty, removedShifts, out shiftTimesModified);

                            //reverse the actual swap on the same day as it stands
                            CreateNewShiftOnDay(sswr.data.SWR_Clock_No, requestor.FullName, acceptorClockNo, acceptor.FullName, linksr.data.SWR_Shift_Date, requestor.data.EMP_CMP_Code, requestor.data.EMP_ROT_Code, false, acceptShifts, acceptorshsets);
                        }
                        catch (Exception ex)
                        {
                            //Clean up
                            DeleteAllShiftsForDay(acceptorClockNo, linksr.data.SWR_Shift_Date, acceptor.data.EMP_CMP_Code, acceptor.data.EMP_ROT_Code);
                            // On any failure both employees' days are cleared and rebuilt through
                            // DeleteAllShiftsForDay. The new exception keeps only the original
                            // message text.
                            DeleteAllShiftsForDay(sswr.data.SWR_Clock_No, sswr.data.SWR_Shift_Date, requestor.data.EMP_CMP_Code, requestor.data.EMP_ROT_Code);
                            throw new Exception("Error creating shifts (Set back to Default Day): " + ex.Message);
                        }
                    }//complex case when shift swapping days
                    else
                    {
                        //COMPLEX CASE - ON DIFFERENT DAYS
                        try
                        {
                            //do the actual swap, with the shifts from the second request. as the shifts
                            CreateNewShiftOnDay(acceptorClockNo, acceptor.FullName, sswr.data.SWR_Clock_No, requestor.FullName, sswr.data.SWR_Shift_Date, acceptor.data.EMP_CMP_Code, acceptor.data.EMP_ROT_Code, true, requestShifts, requestershsets);
                            // The acceptor now holds the requested shifts on the request date;
                            // here the acceptor's own linked shifts on the linked date are
                            // replaced by the default shift.
                            RemoveSwapShiftsFromDay(acceptorClockNo, acceptor.FullName, sswr.data.SWR_Clock_No, requestor.FullName, linksr.data.SWR_Shift_Date, acceptor.data.EMP_CMP_Code, acceptor.data.EMP_ROT_Code, acceptShifts, defShift.data.WKD_Code);

                            //do the reverse as well
                            CreateNewShiftOnDay(sswr.data.SWR_Clock_No, requestor.FullName, acceptorClockNo, acceptor.FullName, linksr.data.SWR_Shift_Date, requestor.data.EMP_CMP_Code, requestor.data.EMP_ROT_Code, true, acceptShifts, acceptorshsets);
                            // Mirror step for the requestor: they gain the linked shifts on the
                            // linked date, and their requested shifts on the request date are
                            // replaced by the default shift.
                            RemoveSwapShiftsFromDay(sswr.data.SWR_Clock_No, requestor.FullName, acceptorClockNo, acceptor.FullName, sswr.data.SWR_Shift_Date, requestor.data.EMP_CMP_Code, requestor.data.EMP_ROT_Code, requestShifts, defShift.data.WKD_Code);
                        }
                        catch (Exception ex)
                        {
                            //Clean up
                            DeleteAllShiftsForDay(sswr.data.SWR_Clock_No, sswr.data.SWR_Shift_Date, requestor.data.EMP_CMP_Code, requestor.data.EMP_ROT_Code);
                            // The cleanup covers both dates for both employees, because a failure
                            // can come after changes on either day.
                            DeleteAllShiftsForDay(sswr.data.SWR_Clock_No, linksr.data.SWR_Shift_Date, requestor.data.EMP_CMP_Code, requestor.data.EMP_ROT_Code);
                            DeleteAllShiftsForDay(acceptorClockNo, linksr.data.SWR_Shift_Date, acceptor.data.EMP_CMP_Code, acceptor.data.EMP_ROT_Code);
                            DeleteAllShiftsForDay(acceptorClockNo, sswr.data.SWR_Shift_Date, acceptor.data.EMP_CMP_Code, acceptor.data.EMP_ROT_Code);
                            throw new Exception("Error creating shifts (Set back to Default Day): " + ex.Message);
                        }
                    }

                    // Messages go out only after all schedule changes succeed, since a failure
                    // above rethrows first.
                    CreateSwapAcceptanceMessageForRequestor(requestor, sswr.data.SWR_Shift_Date, shftNamesReq, linksr.data.SWR_Shift_Date, shftNamesAcc, acceptor, false, approving, approver);
                    CreateSwapAcceptanceMessageForAcceptor(requestor, sswr.data.SWR_Shift_Date, shftNamesReq, linksr.data.SWR_Shift_Date, shftNamesAcc, acceptor, false, approving, approver);

                    #region History Records
                    //Create a history record for Processing
                    CreateShiftSwapHistoryRecord(SWR_Id, "Processed", sswr.data.SWR_Clock_No, "Processed Successfully", requestHistory.data.SWH_Approving_User);
                    // The manager's automatic-approval notice is sent after the first request's
                    // history record.
                    CreateSwapAcceptanceMessageForManager(requestor, sswr.data.SWR_Shift_Date, shftNamesReq, linksr.data.SWR_Shift_Date, shftNamesAcc, acceptor);

                    //Update the Links to show that both records are now linked
                    ShiftSwapRequestRepository.Instance.UpdateRequestConfirmlink(SWR_Id, true);
                    // The linked request's history uses the acceptor's clock number, while the
                    // first request's record uses the requester's.
                    CreateShiftSwapHistoryRecord(sswr.data.SWR_Request_Swap_Link, "Processed", acceptorClockNo, "Processed Successfully", requestHistory.data.SWH_Approving_User);
                    // Clearing the processing flag on the linked request takes it off the pending
                    // list, the same way grouped cover requests are cleared.
                    linksr.data.SWR_Processing = false;
                    linksr.SaveRecord();

                    // Both requests are marked as confirmed links, the first one just before its
                    // partner's history.
                    ShiftSwapRequestRepository.Instance.UpdateRequestConfirmlink(sswr.data.SWR_Request_Swap_Link, true);
                    #endregion History Records
                    #endregion Approve
                }
                else
                {
                    #region Awaiting Approval
                    // No schedule change has been made on this path; messages tell both employees
                    // and the approver that the swap is waiting.
                    CreateSwapAcceptanceMessageForRequestor(requestor, sswr.data.SWR_Shift_Date, shftNamesReq, linksr.data.SWR_Shift_Date, shftNamesAcc, acceptor, true, approving, approver);
                    CreateSwapAcceptanceMessageForAcceptor(requestor, sswr.data.SWR_Shift_Date, shftNamesReq, linksr.data.SWR_Shift_Date, shftNamesAcc, acceptor, true, approving, approver);
                    CreateSwapAcceptanceMessageForApprover(requestor, sswr.data.SWR_Shift_Date, shftNamesReq, linksr.data.SWR_Shift_Date, shftNamesAcc, acceptor);

                    #region History Records
                    //Create a history record for waiting approval?
                    CreateShiftSwapHistoryRecord(SWR_Id, "Waiting Approval", acceptorClockNo, "Waiting Approval");
                    // The clock numbers are crossed compared with the record above: the acceptor's
                    // on this request, the requester's on the linked one.
                    CreateShiftSwapHistoryRecord(sswr.data.SWR_Request_Swap_Link, "Waiting Approval", sswr.data.SWR_Clock_No, "Waiting Approval");
                    #endregion History Records
                    #endregion Awaiting Approval
                }
                #endregion Swap
            }//is swap
        }

        /// <summary>
        /// Called only when a cover is approved. It closes the other requests in the same cover
        /// group so no second person can take the shifts.
        /// </summary>
        private void CancelAnyGroupedCoverRequests(ShiftSwapRequest request, DateTime shiftdate, string shiftname, Employees acceptor)
        {
            //Check there is a valid grouped cover link
            if (string.IsNullOrWhiteSpace(request.data.SWR_Grouped_Cover_Request_Link))
            {
                // A blank group link means the request was not part of a group, so nothing is
                // cancelled.
                return;
            }

            // The request's own ID is passed along with the group link.
            List<ShiftSwapRequest> groupedRequests = ShiftSwapRequestRepository.Instance.GetGroupedCoverByLink(request.data.SWR_Grouped_Cover_Request_Link, request.data.SWR_ID);
            foreach (ShiftSwapRequest groupedRequest in groupedRequests)
            {
                // Only requests still marked as processing get a message and have the flag
                // cleared. The cancelled history record is written for every returned request.
                if (groupedRequest.data.SWR_Processing) //Still waiting to process
                {
                    // The recipient is loaded from each grouped request's cover clock number.
                    SessionEmployee requestor = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(groupedRequest.data.SWR_Request_Cover_Clock_No);
                    CreateCoverCancellationMessage(requestor, shiftdate, shiftname, acceptor);
                    groupedRequest.data.SWR_Processing = false; //Remove requests from the Pending screen
                    // Saved one at a time, so a failure partway leaves the earlier requests
                    // already changed.
                    groupedRequest.SaveRecord();
                }

                // Written even when the grouped request was no longer processing.
                CreateShiftSwapHistoryRecord(groupedRequest.data.SWR_ID, "Cancelled", 0, "Cover already accepted by: " + acceptor.FullName);
            }
        }

        /// <summary>
        /// Helper method to create a history record easily
        /// </summary>
        /// <param name="SWR_Id">The ID of the Request that is being logged for</param>
        /// <param name="status">The status of the request (Processed, Waiting Approval, Cancelled)</param>
        /// <param name="acceptorclockno">The clock number of the acceptor, or 0 when the action is performed by the system</param>
        /// <param name="notes">What is being logged</param>
        /// <param name="approvingUser">The user that approved the request, if any</param>
        private void CreateShiftSwapHistoryRecord(int SWR_Id, string status, int acceptorclockno, string notes, string approvingUser = null)
        {
            // The constructor takes the request ID, status and notes; the clock number and
            // approving user are set afterwards.
            ShiftSwapRequestsHistory ssh = new ShiftSwapRequestsHistory(SWR_Id, status, notes);
            ssh.data.SWH_Accepted_By_Clock_No = acceptorclockno;
            // Left null when the argument is omitted, as it is for waiting-approval and cancelled
            // records.
            ssh.data.SWH_Approving_User = approvingUser;
            ssh.SaveRecord();
        }

        /// <summary>
        /// Builds the acceptor's day after cover (current shifts plus requested shifts) and tests
        /// it against each exception period; consecutive-days checks add to the same error list.
        /// Errors go back through the out list and the caller throws on any entry.
        /// </summary>
        public SS_ExceptionPeriods.ExceptionRuling ValidateCoverShifts(int acceptorClockNo, DateTime ShiftDate, List<ShiftSwapRequestShift> requestShifts, List<ShiftSetForSwap> requestershsets, List<SS_ExceptionPeriods> ShiftSwapExceptionPeriods, out List<string> errors)
        {
            errors = new List<string>();
            SS_ExceptionPeriods.ExceptionRuling ruling = SS_ExceptionPeriods.ExceptionRuling.Allow;
            SS_ExceptionPeriods.ExceptionRuling conDaysRuling = SS_ExceptionPeriods.ExceptionRuling.Allow;

            // The acceptor's current shifts on the request date, which the requested shifts are
            // added to.
            List<ShiftSets> shSetsAcc = ShiftSetsRepository.Instance.FromClockNumberForDates(acceptorClockNo, ShiftDate, ShiftDate);

            //validate the requested shifts are still in the initial request (if the request was changed before cover, then we'll reject the cover)
            //then change the clock no for the request shift to the acceptor for validation

            foreach (ShiftSwapRequestShift requestShift in requestShifts)
            {

                //get the corresponding setforswap for the new cover shift
                ShiftSetForSwap ss = requestershsets.FirstOrDefault(ss1 => ss1.data.Shift_Code == requestShift.data.SWS_Key_WKD_Code);

                //check the shift can be swapped in the shiftsetforswap
                if (ss == null)
                {
                    // Continuing instead of returning lets all bad shifts be reported in one pass.
                    errors.Add("Shift " + requestShift.data.SWS_Key_WKD_Code + " does not exist in requestor's day.");
                    continue;
                }

                if (!ss.data.Allow_Swap)
                {
                    // A set with Allow_Swap off blocks cover for that shift.
                    errors.Add("The Cover Group for shift " + requestShift.data.SWS_Key_WKD_Code + " does not allow shift cover.");
                    continue;
                }

                shSetsAcc.Add((ShiftSets)ss);
            }

            // Each period tests the whole combined day, and its ruling is folded into the running
            // ruling.
            foreach (SS_ExceptionPeriods sscEp in ShiftSwapExceptionPeriods)
            {
                // With no minimum gap the list is passed as it is, and nothing is restored
                // afterwards.
                List<ShiftSets> shSets = shSetsAcc;
                if (sscEp.data.SSE_Minutes_Between_Shifts.HasValue)
                {
                    //ADD THE DETAILS TO THE SHIFT SET TO CATER FOR THE MINIMUM BETWEEN SHIFTS
                    shSets = new List<ShiftSets>();
                    foreach (ShiftSets shSet in shSetsAcc)
                    {
                        ShiftSets newShSet = shSet.ShallowCopy();
                        // Each finish time is pushed back by the required gap, so a later start
                        // that falls within it registers as an overlap. Example: finish 14:00 with
                        // a 60-minute gap is checked as 15:00. The copy shares data with the
                        // original, so the finish times are put back after the check below.
                        newShSet.data.Shift_FinishTime = newShSet.data.Shift_FinishTime.AddMinutes(sscEp.data.SSE_Minutes_Between_Shifts.Value);
                        // Copies are put into a new list, so the list being enumerated is never
                        // changed.
                        shSets.Add(newShSet);
                    }
                }
                string error = string.Empty;
                string cdError = string.Empty;

                //validate for the ExceptionPeriods marked to validate between breaks.
                ruling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(ruling, new ShiftSwapValidation().ValidateShiftCoverSwap(acceptorClockNo, shSets, sscEp, true, out error));
                // The restore runs for each period that applied a gap, so the next period starts
                // from the real finish times. For example, 15:00 minus 60 minutes gives back
                // 14:00.
                if (sscEp.data.SSE_Minutes_Between_Shifts.HasValue)
                {
                    //put the original finish times back on the shared data
                    foreach (ShiftSets shSet in shSetsAcc)
                    {
                        shSet.data.Shift_FinishTime = shSet.data.Shift_FinishTime.AddMinutes(-sscEp.data.SSE_Minutes_Between_Shifts.Value);
                    }
                }

                // Loaded for each period to supply the acceptor's name for the consecutive-days
                // check.
                var accSS = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(acceptorClockNo);
                // Zero is passed as the requestor's clock number, so only the acceptor's
                // consecutive days are tested.
                conDaysRuling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(conDaysRuling, new ShiftSwapValidation().ValidateShiftCoverSwapForConsDays(accSS.FullName, 0, acceptorClockNo, ShiftDate, sscEp, out cdError));

                // When both checks report for the same period, only the cover check error is kept.
                if (!string.IsNullOrWhiteSpace(error))
                {
                    errors.Add(error);
                }
                else if (!string.IsNullOrWhiteSpace(cdError))
                {
                    errors.Add(cdError);
                }
            }

            // Any text placed in errors makes the caller throw, so a consecutive-days error blocks
            // acceptance even when the ruling allows it.
            return ruling;
        }

        /// <summary>
        /// Builds each employee's day after the swap and tests both. The first list is the
        /// acceptor's shifts on the request date plus the requested shifts; the second is the
        /// requestor's shifts on the linked date plus the linked shifts. The requestor side is
        /// tested only when the acceptor side gave no errors.
        /// </summary>
        public SS_ExceptionPeriods.ExceptionRuling ValidateSwapShifts(int acceptorClockNo, string acceptorFullName, DateTime ShiftDateAcc, int requestorClockNo, string requestorFullName, DateTime ShiftDateReq, List<ShiftSwapRequestShift> requestShifts, List<ShiftSwapRequestShift> acceptShifts, List<ShiftSetForSwap> requestershsets, List<ShiftSetForSwap> acceptorshsets, List<SS_ExceptionPeriods> ShiftSwapExceptionPeriods, out List<string> errors)
        {
            errors = new List<string>();
            // The acceptor's existing shifts on the request date.
            List<ShiftSets> shSetsReq = ShiftSetsRepository.Instance.FromClockNumberForDates(acceptorClockNo, ShiftDateReq, ShiftDateReq);
            // The requestor's existing shifts on the linked date.
            List<ShiftSets> shSetsAcc = ShiftSetsRepository.Instance.FromClockNumberForDates(requestorClockNo, ShiftDateAcc, ShiftDateAcc);

            foreach (ShiftSwapRequestShift requestShift in requestShifts)
            {
                //get the corresponding setforswap for the new cover shift
                ShiftSetForSwap ss = requestershsets.FirstOrDefault(ss1 => ss1.data.Shift_Code == requestShift.data.SWS_Key_WKD_Code);

                //check the shift can be swapped in the shiftsetforswap
                if (ss == null)
                {
                    // Continuing collects every missing or locked shift before the method goes on.
                    errors.Add("Shift " + requestShift.data.SWS_Key_WKD_Code + " does not exist in requestor's day.");
                    continue;
                }

                if (!ss.data.Allow_Swap)
                {
                    errors.Add("The Cover Group for shift " + requestShift.data.SWS_Key_WKD_Code + " does not allow shift swapping.");
                    continue;
                }

                // Added to the acceptor's prospective day.
                shSetsReq.Add((ShiftSets)ss);
            }

            //if the request and cover dates are the same, then we got to remove the shift(s) that the acceptor shangs to that are
            //part of the swap set. why? because we cant remove shift(s) from the rotas.
            if (ShiftDateAcc == ShiftDateReq)
            {
                // On the same day, the shifts the acceptor gives away must leave their prospective
                // day. For example, if the acceptor has Late and takes Early, the list goes from
                // Late plus Early down to Early.
                foreach (ShiftSwapRequestShift rShift in acceptShifts)
                {
                    foreach (ShiftSets s in shSetsReq)
                    {
                        if (s.data.Shift_Code == rShift.data.SWS_Key_WKD_Code)
                        {
                            // Find removes the first set with that code. The break that follows is
                            // needed because the list was changed during its own enumeration, and
                            // moving to the next item would throw.
                            shSetsReq.Remove(shSetsReq.Find(x => x.data.Shift_Code == rShift.data.SWS_Key_WKD_Code));
                            break;
                        }
                    }
                }
            }

            // Kept apart so the acceptor-side and requestor-side rulings can be combined at the
            // end.
            SS_ExceptionPeriods.ExceptionRuling acceptorRuling = SS_ExceptionPeriods.ExceptionRuling.Allow;
            SS_ExceptionPeriods.ExceptionRuling requestorRuling = SS_ExceptionPeriods.ExceptionRuling.Allow;
            SS_ExceptionPeriods.ExceptionRuling ss_Ruling = SS_ExceptionPeriods.ExceptionRuling.Allow;

            //Do the pcr for the acceptor
            foreach (SS_ExceptionPeriods sscEp in ShiftSwapExceptionPeriods)
            {
                List<ShiftSets> shSets = shSetsReq;
                if (sscEp.data.SSE_Minutes_Between_Shifts.HasValue)
                {
                    //ADD THE DETAILS TO THE SHIFT SET TO CATER FOR THE MINIMUM BETWEEN SHIFTS
                    shSets = new List<ShiftSets>();
                    foreach (ShiftSets shSet in shSetsReq)
                    {
                        // The copy shares data with the original, so the finish time set here must
                        // be taken off again after the check.
                        ShiftSets newShSet = shSet.ShallowCopy();
                        newShSet.data.Shift_FinishTime = newShSet.data.Shift_FinishTime.AddMinutes(sscEp.data.SSE_Minutes_Between_Shifts.Value);
                        shSets.Add(newShSet);
                    }
                }

                string error = string.Empty;
                string cdError = string.Empty;

                //validate for the ExceptionPeriods marked to validate between breaks.
                acceptorRuling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(acceptorRuling, new ShiftSwapValidation().ValidateShiftCoverSwap(acceptorClockNo, shSets, sscEp, true, out error));
                if (sscEp.data.SSE_Minutes_Between_Shifts.HasValue)
                {
                    //put the original finish times back on the shared data
                    foreach (ShiftSets shSet in shSetsReq)
                    {
                        // Restores the real finish times before the next period, as in the cover
                        // check.
                        shSet.data.Shift_FinishTime = shSet.data.Shift_FinishTime.AddMinutes(-sscEp.data.SSE_Minutes_Between_Shifts.Value);
                    }
                }
                // Passes both clock numbers with the linked date and an empty name.
                requestorRuling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(requestorRuling, new ShiftSwapValidation().ValidateShiftCoverSwapForConsDays("", requestorClockNo, acceptorClockNo, ShiftDateAcc, sscEp, out cdError));

                if (!string.IsNullOrWhiteSpace(error))
                {
                    // The acceptor's name is added so that the combined message shows whose day
                    // failed.
                    errors.Add("Validation error for (" + acceptorFullName + "): " + error);
                }
                else if (!string.IsNullOrWhiteSpace(cdError))
                {
                    //Strip out the # marker that identifies the affected employee
                    string affectedClock = cdError.Substring(cdError.IndexOf("#"), (cdError.Length - cdError.IndexOf("#")));
                    // Replace removes the marker wherever it appears, leaving only the readable
                    // message.
                    cdError = cdError.Replace(affectedClock, "");

                    // The "##REQ##" marker names the requestor; any other marker names the
                    // acceptor.
                    if (affectedClock == "##REQ##")
                    {
                        errors.Add("Validation error for " + requestorFullName + ": " + cdError);
                    }
                    else
                    {
                        errors.Add("Validation error for " + acceptorFullName + ": " + cdError);
                    }
                }
            }//conditions - acceptor


            //Do the pcr for the requestor
            foreach (ShiftSwapRequestShift acceptShift in acceptShifts)
            {

                //get the corresponding setforswap for the new cover shift
                ShiftSetForSwap ss = acceptorshsets.FirstOrDefault(ss1 => ss1.data.Shift_Code == acceptShift.data.SWS_Key_WKD_Code);

                //check the shift can be swapped in the shiftsetforswap
                if (ss == null)
                {
                    // A linked shift that is not in the acceptor's day on the linked date is
                    // reported and skipped.
                    errors.Add("Shift " + acceptShift.data.SWS_Key_WKD_Code + " does not exist in accepter's day.");
                    continue;
                }

                if (!ss.data.Allow_Swap)
                {
                    errors.Add("The Cover Group for shift " + acceptShift.data.SWS_Key_WKD_Code + " does not allow shift swapping.");
                    continue;
                }

                // Added to the requestor's prospective day on the linked date.
                shSetsAcc.Add((ShiftSets)ss);
            }

            //if the request and cover dates are the same, then we got to remove the shift(s) that the acceptor shangs to that are
            //part of the swap set. why? because we cant remove shift(s) from the rotas.
            if (ShiftDateAcc == ShiftDateReq)
            {
                // Mirrors the acceptor step: the requested shifts leave the requestor's
                // prospective day. For example, Early plus the incoming Late becomes Late. Unlike
                // the first pass, a shift that is not found here is reported as an error.
                foreach (ShiftSwapRequestShift aShift in requestShifts)
                {
                    bool found = false;

                    foreach (ShiftSets s in shSetsAcc)
                    {
                        if (s.data.Shift_Code == aShift.data.SWS_Key_WKD_Code)
                        {
                            // As above, the break straight after removal stops the changed list
                            // from being enumerated further.
                            shSetsAcc.Remove(shSetsAcc.Find(x => x.data.Shift_Code == aShift.data.SWS_Key_WKD_Code));
                            found = true;
                            break;
                        }
                    }

                    if (found == false)
                    {
                        errors.Add("Shift " + aShift.data.SWS_Key_WKD_Code + " does not exist in requestor's day.");
                    }
                }
            }

            // Skipped when any error exists, so one failure on the acceptor side reports only that
            // error.
            if (errors.Count == 0)
            {
                foreach (SS_ExceptionPeriods sscEp in ShiftSwapExceptionPeriods)
                {
                    List<ShiftSets> shSets = shSetsAcc;
                    if (sscEp.data.SSE_Minutes_Between_Shifts.HasValue)
                    {
                        //ADD THE DETAILS TO THE SHIFT SET TO CATER FOR THE MINIMUM BETWEEN SHIFTS
                        shSets = new List<ShiftSets>();
                        foreach (ShiftSets shSet in shSetsAcc)
                        {
                            ShiftSets newShSet = shSet.ShallowCopy();
                            // Gap applied the same way as on the acceptor side, and removed again
                            // after the check.
                            newShSet.data.Shift_FinishTime = newShSet.data.Shift_FinishTime.AddMinutes(sscEp.data.SSE_Minutes_Between_Shifts.Value);
                            shSets.Add(newShSet);
                        }
                    }

                    string error = string.Empty;

                    //validate for the ExceptionPeriods marked to validate between breaks.
                    ss_Ruling = SS_ExceptionPeriodsRepository.Instance.MakeDecision(ss_Ruling, new ShiftSwapValidation().ValidateShiftCoverSwap(requestorClockNo, shSets, sscEp, true, out error));
                    if (sscEp.data.SSE_Minutes_Between_Shifts.HasValue)
                    {
                        //put the original finish times back on the shared data
                        foreach (ShiftSets shSet in shSetsAcc)
                        {
                            shSet.data.Shift_FinishTime = shSet.data.Shift_FinishTime.AddMinutes(-sscEp.data.SSE_Minutes_Between_Shifts.Value);
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        // The requestor's name is added to mark the failing side.
                        errors.Add("Validation error for (" + requestorFullName + "): " + error);
                    }
                }
            }

            // The result combines the acceptor's cover/swap ruling with the requestor's.
            return SS_ExceptionPeriodsRepository.Instance.MakeDecision(acceptorRuling, ss_Ruling);
        }


        /// <summary>
        /// For each shift, finds the matching set by code, moves it to the first clock number,
        /// schedules it on that day and writes an Acceptor note. createShifts is passed through:
        /// false in the same-day swap, true across days. Each shift must have a set, which the
        /// validation ensures.
        /// </summary>
        private void CreateNewShiftOnDay(int acceptorClockNo, string acceptorFullName, int requesterClockNo, string requesterempFullName, DateTime shiftDate, string cmpCode, string rotaCode, bool createShifts, List<ShiftSwapRequestShift> requestShifts, List<ShiftSetForSwap> requestershsets)
        {
            //change the day over for the request shifts and create noes for each shift and earch day
            foreach (ShiftSwapRequestShift processShift in requestShifts)
            {

                //get the corresponding setforswap for the new cover shift
                ShiftSetForSwap ss = requestershsets.FirstOrDefault(ss1 => ss1.data.Shift_Code == processShift.data.SWS_Key_WKD_Code);

                //get the working day for the shift
                WorkingDays workingDay = WorkingDaysRepository.Instance.GetWorkingDayByCode(processShift.data.SWS_Key_WKD_Code);
                // Changes the shared set object in place, so the list passed in now holds it under
                // the new clock number.
                ss.data.ClockNo = acceptorClockNo;
                // Reset on each pass and not read afterwards.
                bool shiftTimesModified = false;
                new ScheduleShifts().ScheduleShiftsForDay(acceptorClockNo, cmpCode, shiftDate, rotaCode, createShifts, (ShiftSets)ss, string.Empty, string.Empty, new List<string>(), out shiftTimesModified);
                string notestr = "SelfService - Employee: " + acceptorFullName + " has accepted to do the shift: " + workingDay.data.WKD_Name + " for employee: " + requesterempFullName;
                // One note per shift, keyed by the shift code and its request ID.
                Daily_NotesRepository.Instance.CreateDailyNotes(acceptorClockNo, shiftDate, processShift.data.SWS_Key_WKD_Code, "SWR", "Acceptor", processShift.data.SWS_SWR_Id, "Self Service", notestr);
            }
        }

        /// <summary>
        /// Replaces each listed shift with the default shift on the given day and writes a single
        /// note naming all the removed shifts.
        /// </summary>
        private void RemoveSwapShiftsFromDay(int acceptorClockNo, string acceptorFullName, int requesterClockNo, string requesterempFullName, DateTime shiftDate, string cmpCode, string rotaCode, List<ShiftSwapRequestShift> requestShifts, string defaultShiftCode)
        {
            // Each call overwrites this flag, so only the last ScheduleShiftsForDay call decides
            // whether the note is written.
            bool shiftTimesModified = false;
            List<string> removedwkds = new List<string>();
            foreach (ShiftSwapRequestShift processShift in requestShifts) //remove all shifts in the shift set
            {
                WorkingDays workingDay = WorkingDaysRepository.Instance.GetWorkingDayByCode(processShift.data.SWS_Key_WKD_Code);
                // Passes the outgoing code and the default code with no set, the same
                // replace-with-default call that cover uses for the requestor.
                new ScheduleShifts().ScheduleShiftsForDay(acceptorClockNo, cmpCode, shiftDate, rotaCode, true, null, processShift.data.SWS_Key_WKD_Code, defaultShiftCode, new List<string>(), out shiftTimesModified);

                removedwkds.Add(workingDay.data.WKD_Name);
            }

            // An empty list makes no calls and leaves the flag false, so the FirstOrDefault below
            // is not reached with nothing to return.
            if (shiftTimesModified)
            {
                string notestr = "SelfService - Employee: " + acceptorFullName + " is no longer doing shift(s): " + string.Join(", ", removedwkds) + " It will be done by employee: " + requesterempFullName;
                // Filed against the default shift code, using the request ID of the first shift.
                Daily_NotesRepository.Instance.CreateDailyNotes(acceptorClockNo, shiftDate, defaultShiftCode, "SWR", "Requester", requestShifts.FirstOrDefault().data.SWS_SWR_Id, "Self Service", notestr);
            }
        }

        /// <summary>
        /// Clears every current shift from an employee's day and schedules the day again; used only
        /// to roll back a failed swap.
        /// </summary>
        private void DeleteAllShiftsForDay(int clockNo, DateTime shiftDate, string cmpCode, string rotaCode)
        {
            // Codes of all shift sets currently on that day.
            List<string> removeShifts = ShiftSetsRepository.Instance.FromClockNumberForDates(clockNo, shiftDate, shiftDate).Select(ss => ss.data.Shift_Code).ToList();
            bool shiftTimesModified = false;
            // The first call removes them with the create flag off; the second runs with the
            // create flag on and nothing to remove.
            new ScheduleShifts().ScheduleShiftsForDay(clockNo, cmpCode, shiftDate, rotaCode, false, null, string.Empty, string.Empty, removeShifts, out shiftTimesModified);

            //Now do the actual shifts
            new ScheduleShifts().ScheduleShiftsForDay(clockNo, cmpCode, shiftDate, rotaCode, true, null, string.Empty, string.Empty, new List<string>(), out shiftTimesModified);
        }

        /// <summary>
        /// Creates the Acceptance message for the requestor(!)
        /// </summary>
        private void CreateCoverAcceptanceMessageForRequestor(Employees requester, DateTime shiftdate, string shiftname, Employees acceptor, bool waitingApproval, bool wasReferred, Users approvingUser)
        {
            // Created before the null check but sent only inside it, so a null employee means no
            // message.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Recipient_ClockNumber = requester.data.EMP_ClockNumber;
                mess.data.SSM_Subject = acceptor.FullName + " has accepted your shift cover request.";
                mess.data.SSM_Body = "<p>" + acceptor.FullName + " has accepted your request to cover shift: " + shiftname + " on " + shiftdate.ToShortDateString() + "</p>";

                // A waiting request gets the manager note; otherwise, when approving was set, the
                // note names the approver.
                if (waitingApproval)
                {
                    mess.data.SSM_Body += "<p><b>N.B.</b> This is waiting to be approved by a manager. No changes have yet been made to your shift pattern.<p>";
                }
                else if (wasReferred)
                {
                    // approvingUser must be non-null when approving is set. Approving always makes
                    // the request approved, so waiting is false and this note is the one used.
                    mess.data.SSM_Body += "<p><b>N.B.</b> This request has been approved by " + approvingUser.data.USR_Full_Name.Trim() + ". Your shifts have now been updated.</p>";
                }

                // The author is the approver's user name when approving, otherwise the acceptor's
                // clock number.
                if (wasReferred)
                {
                    mess.data.SSM_Author_UserName = approvingUser.data.USR_Name;
                }
                else
                {
                    mess.data.SSM_Author_ClockNumber = acceptor.data.EMP_ClockNumber;
                }

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the Acceptance message for the acceptor(!)
        /// </summary>
        private void CreateCoverAcceptanceMessageForAcceptor(Employees requester, DateTime shiftdate, string shiftname, Employees acceptor, bool waitingApproval, bool wasReferred, Users approvingUser)
        {
            // Same pattern as the requestor message, addressed to the acceptor.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Recipient_ClockNumber = acceptor.data.EMP_ClockNumber;
                mess.data.SSM_Subject = "You have accepted to cover shift(s) for: " + requester.FullName;
                mess.data.SSM_Body = "<p>You have accepted the request to cover shift: " + shiftname + " on " + shiftdate.ToShortDateString() + " for " + requester.FullName + "</p>";

                if (waitingApproval)
                {
                    mess.data.SSM_Body += "<p><b>N.B.</b> This is waiting to be approved by a manager. No changes have yet been made to your shift pattern.<p>";
                }
                else if (wasReferred)
                {
                    mess.data.SSM_Body += "<p><b>N.B.</b> This request has been approved by " + approvingUser.data.USR_Full_Name.Trim() + ". Your shifts have now been updated.</p>";
                }

                // Authorship follows the same rule as the requestor message.
                if (wasReferred)
                {
                    mess.data.SSM_Author_UserName = approvingUser.data.USR_Name;
                }
                else
                {
                    mess.data.SSM_Author_ClockNumber = acceptor.data.EMP_ClockNumber;
                }

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the automatically approved message for the manager(!)
        /// </summary>
        private void CreateCoverAcceptanceMessageForManager(Employees requester, DateTime shiftdate, string shiftname, Employees acceptor)
        {
            // Sent only on automatic approval. No recipient clock number is set; the requester is
            // recorded as the author.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Author_ClockNumber = requester.data.EMP_ClockNumber;
                mess.data.SSM_Subject = acceptor.FullName + " has accepted a request to cover shift(s) for " + requester.FullName;
                mess.data.SSM_Body = "<p>" + requester.FullName + " has requested cover for shift(s) " + shiftname + " on " + shiftdate.ToShortDateString() + "</p>";
                mess.data.SSM_Body += "<p>" + acceptor.FullName + " has accepted to cover the above shift(s).</p>";
                mess.data.SSM_Body += "<p>This cover arrangement has been automatically approved.<p>";

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the Pending message for the manager(!)
        /// </summary>
        private void CreateCoverAcceptanceMessageForApprover(Employees requester, DateTime shiftdate, string shiftname, Employees acceptor)
        {
            // Waiting-approval counterpart of the manager notice, also with the requester as
            // author and no recipient clock number.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Author_ClockNumber = requester.data.EMP_ClockNumber;
                mess.data.SSM_Subject = acceptor.FullName + " has accepted a request to cover shift(s) for employee: " + requester.FullName;
                mess.data.SSM_Body = "<p>" + requester.FullName + " has requested cover for shift(s) " + shiftname + " on " + shiftdate.ToShortDateString() + "</p>";
                mess.data.SSM_Body += "<p>" + acceptor.FullName + " has accepted to cover the above shift(s).</p>";
                mess.data.SSM_Body += "<p>This cover arrangement is waiting for your approval to proceed.<p>";

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the Cover cancelled message
        /// </summary>
        private void CreateCoverCancellationMessage(SessionEmployee requester, DateTime shiftdate, string shiftname, Employees acceptor)
        {
            // Tells an employee who accepted a grouped request that another acceptor got the
            // cover.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                // The recipient is the grouped request's cover clock number passed in by the
                // caller.
                mess.data.SSM_Recipient_ClockNumber = requester.data.EMP_ClockNumber;
                mess.data.SSM_Subject = "A cover request you accepted has already been approved for " + acceptor.FullName + ".";
                mess.data.SSM_Body = "<p>" + acceptor.FullName + " has been approved to provide cover for the shift(s): " + shiftname + " on " + shiftdate.ToShortDateString() + "</p><p>Your acceptance has been cancelled.</p>";

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the Acceptance message for the requestor(!)
        /// </summary>
        private void CreateSwapAcceptanceMessageForRequestor(Employees requester, DateTime shiftdate, string shftNamesRequest, DateTime shiftdate2, string shftNamesAccept, Employees acceptor, bool waitingApproval, bool wasReferred, Users approvingUser)
        {
            // Lists the acceptor's linked shifts and date first, then the requestor's shifts and
            // date.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Recipient_ClockNumber = requester.data.EMP_ClockNumber;
                mess.data.SSM_Subject = acceptor.FullName + " has accepted your shift swap request.";
                mess.data.SSM_Body = "<p>" + acceptor.FullName + " has accepted the request to swap shift(s): " + shftNamesAccept + " on " + shiftdate2.ToShortDateString();
                mess.data.SSM_Body += " with you for shift(s): " + shftNamesRequest + " on " + shiftdate.ToShortDateString() + "</p>";

                // Same waiting, approved-by and authorship rules as the cover messages.
                if (waitingApproval)
                {
                    mess.data.SSM_Body += "<p><b>N.B.</b> This is waiting to be approved by a manager. No changes have yet been made to your shift pattern.<p>";
                }
                else if (wasReferred)
                {
                    mess.data.SSM_Body += "<p><b>N.B.</b> This request has been approved by " + approvingUser.data.USR_Full_Name.Trim() + ". Your shifts have now been updated.</p>";
                }

                if (wasReferred)
                {
                    mess.data.SSM_Author_UserName = approvingUser.data.USR_Name;
                }
                else
                {
                    mess.data.SSM_Author_ClockNumber = acceptor.data.EMP_ClockNumber;
                }

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the Acceptance message for the acceptor(!)
        /// </summary>
        private void CreateSwapAcceptanceMessageForAcceptor(Employees requester, DateTime shiftdate, string shftNamesRequest, DateTime shiftdate2, string shftNamesAccept, Employees acceptor, bool waitingApproval, bool wasReferred, Users approvingUser)
        {
            // Acceptor's copy of the swap notice, addressed to the acceptor.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Recipient_ClockNumber = acceptor.data.EMP_ClockNumber;
                mess.data.SSM_Subject = "You have accepted to swap shift(s) with: " + requester.FullName;
                mess.data.SSM_Body = "<p>You have accepted the request to swap shift(s): " + shftNamesAccept + " on " + shiftdate2.ToShortDateString();
                mess.data.SSM_Body += " with " + requester.FullName + " for shift(s): " + shftNamesRequest + " on " + shiftdate.ToShortDateString() + "</p>";

                if (waitingApproval)
                {
                    mess.data.SSM_Body += "<p><b>N.B.</b> This is waiting to be approved by a manager. No changes have yet been made to your shift pattern.<p>";
                }
                else if (wasReferred)
                {
                    mess.data.SSM_Body += "<p><b>N.B.</b> This request has been approved by " + approvingUser.data.USR_Full_Name.Trim() + ". Your shifts have now been updated.</p>";
                }

                // The author is the approver's user name when approving, otherwise the acceptor's
                // clock number.
                if (wasReferred)
                {
                    mess.data.SSM_Author_UserName = approvingUser.data.USR_Name;
                }
                else
                {
                    mess.data.SSM_Author_ClockNumber = acceptor.data.EMP_ClockNumber;
                }

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the automatically approved message for the manager(!)
        /// </summary>
        private void CreateSwapAcceptanceMessageForManager(Employees requester, DateTime shiftdate, string shftNamesRequest, DateTime shiftdate2, string shftNamesAccept, Employees acceptor)
        {
            // Sent only on automatic approval; the requestor's shifts are listed first here,
            // unlike the employee messages.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Author_ClockNumber = requester.data.EMP_ClockNumber;
                mess.data.SSM_Subject = acceptor.FullName + " has accepted a request to swap shift(s) with " + requester.FullName;
                mess.data.SSM_Body = "<p>" + requester.FullName + " has requested to swap shift(s): " + shftNamesRequest + " on " + shiftdate.ToShortDateString();
                mess.data.SSM_Body += " with " + acceptor.FullName + " for shift(s): " + shftNamesAccept + " on " + shiftdate2.ToShortDateString() + "</p>";
                mess.data.SSM_Body += "<p>" + acceptor.FullName + " has accepted to swap the above shift(s).</p>";
                mess.data.SSM_Body += "<p>This swap arrangement has been automatically approved.<p>";

                mess.CreateAsEmail();
            }
        }

        /// <summary>
        /// Creates the Pending message for the manager(!)
        /// </summary>
        private void CreateSwapAcceptanceMessageForApprover(Employees requester, DateTime shiftdate, string shftNamesRequest, DateTime shiftdate2, string shftNamesAccept, Employees acceptor)
        {
            // Sent to the approval path while the swap waits; like the other manager notices it
            // sets only the author.
            SS_Message mess = new SS_Message();
            if (requester != null && acceptor != null)
            {
                mess.data.SSM_Author_ClockNumber = requester.data.EMP_ClockNumber;
                mess.data.SSM_Subject = acceptor.FullName + " has accepted a request to swap shift(s) with employee: " + requester.FullName;
                mess.data.SSM_Body = "<p>" + requester.FullName + " has requested to swap shift(s): " + shftNamesRequest + " on " + shiftdate.ToShortDateString();
                mess.data.SSM_Body += " with " + acceptor.FullName + " for shift(s): " + shftNamesAccept + " on " + shiftdate2.ToShortDateString() + "</p>";
                mess.data.SSM_Body += "<p>" + acceptor.FullName + " has accepted to swap the above shift(s).</p>";
                mess.data.SSM_Body += "<p>This swap arrangement is waiting for your approval to proceed.<p>";
                mess.CreateAsEmail();
            }
        }
    }
}
