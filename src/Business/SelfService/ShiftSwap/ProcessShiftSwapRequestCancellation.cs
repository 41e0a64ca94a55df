/*
 * Cancels a shift swap or cover request and schedules an employee's shifts for one day. For a
 * cancellation, ShiftSwapRequestCancellation loads the request, builds the shift names for it and
 * any linked request, and branches on the current history status. Depending on that status it
 * writes "Cancelled" history records through CreateShiftSwapHistoryRecord and creates email
 * messages through the private message builders, or it throws. ScheduleShiftsForDay validates the
 * date and works out the company week number. It then hands that day's shift records to exactly
 * one of DeleteShifts, AddNewShiftRecord or RemovingShiftRecord, each of which resequences the
 * records or updates the daily record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.Employee;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ProcessShiftSwapRequestCancellation
    {
        /// <summary>
        /// Any status not in the handled sets throws, including "Processed" and "Processing". The
        /// notes argument is always replaced by "Cancelled by: " plus the canceller's full name
        /// before any history record is written.
        /// </summary>
        public void ShiftSwapRequestCancellation(SessionEmployee cancellerOfRequest, DateTime shiftDate, ShiftSwapRequestsHistory historyRec, int swapLinkId, string notes)
        {
            ShiftSwapRequest thisRequest = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(historyRec.data.SWH_SWR_Id);

            // True only when the canceller's clock number equals the request owner's. It decides
            // who receives the cover-cancellation message: the other party, never the canceller.
            bool canceledByRequester = thisRequest.data.SWR_Clock_No == cancellerOfRequest.data.EMP_ClockNumber;

            // Shift names are joined with " / " and no leading separator. For example, codes for
            // Early and Late give "Early / Late", and no shift rows give "".
            string shiftNames = "";
            foreach (ShiftSwapRequestShift s in ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(historyRec.data.SWH_SWR_Id))
            {
                WorkingDays shift = WorkingDaysRepository.Instance.GetWorkingDayByCode(s.data.SWS_Key_WKD_Code);

                shiftNames += (string.IsNullOrWhiteSpace(shiftNames) ? "" : " / ") + shift.data.WKD_Name;
            }

            string linkshiftNames = "";
            // Stays a new, unloaded request unless the request has a non-zero swap link, in which
            // case it is replaced by the linked request and its shift names are collected the same
            // way.
            ShiftSwapRequest linkRequest = new ShiftSwapRequest();
            if (thisRequest.data.SWR_Request_Swap_Link != 0)
            {
                linkRequest = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(thisRequest.data.SWR_Request_Swap_Link);
                
                foreach (ShiftSwapRequestShift s in ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(thisRequest.data.SWR_Request_Swap_Link))
                {

                    WorkingDays shift = WorkingDaysRepository.Instance.GetWorkingDayByCode(s.data.SWS_Key_WKD_Code);

                    linkshiftNames += (string.IsNullOrWhiteSpace(linkshiftNames) ? "" : " / ") + shift.data.WKD_Name;
                }
            }

            // In this branch the history record is written before any message is created.
            if (historyRec.data.SWH_Status == "Waiting" || historyRec.data.SWH_Status == "Awaiting Acceptance" || historyRec.data.SWH_Status == "Confirm or Cancel")
            {
                notes = "Cancelled by: " + cancellerOfRequest.FullName;

                this.CreateShiftSwapHistoryRecord(cancellerOfRequest.data.EMP_ClockNumber, historyRec, notes, swapLinkId);
                
                // For these two statuses a swap-style message goes to the request's cover clock
                // number, built from both requests' dates and names.
                if (historyRec.data.SWH_Status == "Awaiting Acceptance" || historyRec.data.SWH_Status == "Confirm or Cancel")
                {
                    CreateSwapCancellationMessage(thisRequest.data.SWR_Clock_No, thisRequest.data.SWR_Shift_Date, linkRequest.data.SWR_Shift_Date, shiftNames, linkshiftNames, thisRequest.data.SWR_Request_Cover_Clock_No);
                }
                else if (thisRequest.data.SWR_Request_Cover_Clock_No > 0)
                {
                    // If the requester cancels, the named cover employee is told. Otherwise the
                    // requester is told.
                    int recipientClockNo = canceledByRequester ? thisRequest.data.SWR_Request_Cover_Clock_No : thisRequest.data.SWR_Clock_No;
                    CreateMessageForAcceptorOrRequester(cancellerOfRequest.data.EMP_ClockNumber, shiftDate, shiftNames, recipientClockNo, canceledByRequester);
                }
            }
            else if (historyRec.data.SWH_Status == "Waiting Approval")
            {
                // A message to the acceptor or requester is sent only once someone has accepted.
                // The approver message below is created either way.
                if (historyRec.data.SWH_Accepted_By_Clock_No > 0)
                {
                    // A linked swap gets the swap message. A plain cover request goes to the
                    // acceptor or requester instead.
                    if (thisRequest.data.SWR_Request_Swap_Link > 0 )
                        CreateSwapCancellationMessage(thisRequest.data.SWR_Clock_No, thisRequest.data.SWR_Shift_Date, linkRequest.data.SWR_Shift_Date, shiftNames, linkshiftNames, thisRequest.data.SWR_Request_Cover_Clock_No);
                    else
                    {
                        // Same choice as in the "Waiting" case, except that the recipient is the
                        // employee recorded as having accepted rather than the requested cover
                        // employee.
                        int recipientClockNo = canceledByRequester ? historyRec.data.SWH_Accepted_By_Clock_No : thisRequest.data.SWR_Clock_No;
                        CreateMessageForAcceptorOrRequester(cancellerOfRequest.data.EMP_ClockNumber, shiftDate, shiftNames, recipientClockNo, canceledByRequester);
                    }
                }
                CreateMessageForApprover(cancellerOfRequest.data.EMP_ClockNumber, shiftDate, shiftNames, historyRec.data.SWH_Accepted_By_Clock_No);
                notes = "Cancelled by: " + cancellerOfRequest.FullName;
                // Here the history record is written after the messages, unlike the first branch.
                this.CreateShiftSwapHistoryRecord(cancellerOfRequest.data.EMP_ClockNumber, historyRec, notes, swapLinkId);
            }
            else if (historyRec.data.SWH_Status == "Processed" || historyRec.data.SWH_Status == "Processing")
            {
                throw new Exception("Cannot cancel shift swap that has already been approved and accepted");
            }
            else
            {
                throw new Exception("Unknown status: " + historyRec.data.SWH_Status);
            }
        }

        /// <summary>
        /// Adds a new "Cancelled" history row rather than changing HistoryRec. The canceller's
        /// clock number goes into SWH_Accepted_By_Clock_No, and the approving user is carried over
        /// from HistoryRec.
        /// </summary>
        public void CreateShiftSwapHistoryRecord(int cancelledByClockNo, ShiftSwapRequestsHistory HistoryRec, string notes, int swapLinkId)
        {
            ShiftSwapRequestsHistory cancelledSwap = new ShiftSwapRequestsHistory(HistoryRec.data.SWH_SWR_Id, "Cancelled", notes);
            cancelledSwap.data.SWH_Accepted_By_Clock_No = cancelledByClockNo;
            cancelledSwap.data.SWH_Timestamp_Date = DateTime.Now;
            cancelledSwap.data.SWH_Approving_User = HistoryRec.data.SWH_Approving_User;
            cancelledSwap.SaveRecord();

            // A second "Cancelled" row is written for swapLinkId only when it is positive. That id
            // comes from the caller and is not read from the request.
            if (swapLinkId > 0)
            {
                ShiftSwapRequestsHistory cancelledSwapLink = new ShiftSwapRequestsHistory(swapLinkId, "Cancelled", notes);
                cancelledSwapLink.data.SWH_Accepted_By_Clock_No = cancelledByClockNo;
                cancelledSwapLink.data.SWH_Timestamp_Date = DateTime.Now;
                cancelledSwapLink.data.SWH_Approving_User = HistoryRec.data.SWH_Approving_User;
                cancelledSwapLink.SaveRecord();
            }
        }

        /// <summary>
        /// Both employees are looked up by clock number. If either lookup returns null, no message
        /// is created and nothing signals it.
        /// </summary>
        private void CreateMessageForAcceptorOrRequester(int cancellerClockNo, DateTime shiftdate, string shiftname, int recipientClockNo, bool cancelledByRequester)
        {
            SessionEmployee cSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(cancellerClockNo);
            SessionEmployee acceptingSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(recipientClockNo);

            SS_Message newMsg = new SS_Message();
            Data.SS_MessageDTO dto = newMsg.data;

            if (cSessionEmp != null && acceptingSessionEmp != null)
            {
                // Prepare a message to be sent to the person who the request was for
                dto.SSM_Recipient_ClockNumber = acceptingSessionEmp.data.EMP_ClockNumber;
                dto.SSM_Subject = cSessionEmp.FullName + " has cancelled the request for Shift Cover.";
                dto.SSM_Body = "<p>" + cSessionEmp.FullName + " has cancelled the Request to Cover Shift: " + shiftname + " on " + shiftdate.ToShortDateString() + "</p>";
                // The "no longer required to cover" paragraph is added only when the requester
                // cancelled, because then the recipient is the cover employee.
                if (cancelledByRequester)
                {
                    dto.SSM_Body += "<p>You will no longer be required to cover the shift: " + shiftname + " on " + shiftdate.ToShortDateString() + "</p>";
                }

                dto.SSM_Author_ClockNumber = cSessionEmp.data.EMP_ClockNumber;

                // The message is built by filling the DTO obtained from newMsg.data before calling
                // CreateAsEmail.
                newMsg.CreateAsEmail();
            }
        }

        /// <summary>
        /// The subject and body name the acceptor, so the acceptor lookup must also resolve. When
        /// acceptorclockno finds no employee, no approver message is created.
        /// </summary>
        private void CreateMessageForApprover(int cancellerClockNo, DateTime shiftdate, string shiftname, int acceptorclockno)
        {
            SessionEmployee cSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(cancellerClockNo);
            SessionEmployee acceptingSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(acceptorclockno);

            SS_Message newMsg = new SS_Message();
            Data.SS_MessageDTO dto = newMsg.data;

            if (cSessionEmp != null && acceptingSessionEmp != null)   // for the Manager, we don't know who will approve it
            {
                dto.SSM_Author_ClockNumber = cSessionEmp.data.EMP_ClockNumber;
                dto.SSM_Subject = cSessionEmp.FullName + " has cancelled the Request for: " + acceptingSessionEmp.FullName + " to cover a shift.";
                dto.SSM_Body = "<p>" + cSessionEmp.FullName + " has cancelled the Request for: " + acceptingSessionEmp.FullName + " to cover: " + shiftname + " on " + shiftdate.ToShortDateString() + "</p>";
                dto.SSM_Body += "<p>This cover no longer needs your approval.<p>";

                newMsg.CreateAsEmail();
            }
        }

        /// <summary>
        /// The author is the employee for clockNo, who is the request owner at both call sites and
        /// not necessarily the canceller. The recipient is the linked clock number's employee.
        /// </summary>
        private void CreateSwapCancellationMessage(int clockNo, DateTime shiftdate, DateTime shiftdateLink, string shiftnames, string shiftnamesLink, int linkedClockNo)
        {
            SessionEmployee cSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(clockNo);
            SessionEmployee acceptingSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(linkedClockNo);

            SS_Message newMsg = new SS_Message();
            Data.SS_MessageDTO dto = newMsg.data;

            if (cSessionEmp != null && acceptingSessionEmp != null)
            {
                dto.SSM_Recipient_ClockNumber = acceptingSessionEmp.data.EMP_ClockNumber;
                dto.SSM_Subject = cSessionEmp.FullName + " has cancelled a shift swap request.";
                dto.SSM_Body = "<p>" + cSessionEmp.FullName + " has cancelled the request to swap shift(s): " + shiftnames + " on " + shiftdate.ToShortDateString() +
                    " with your shift(s): " + shiftnamesLink + " on " + shiftdateLink.ToShortDateString() + "</p>";
                dto.SSM_Author_ClockNumber = cSessionEmp.data.EMP_ClockNumber;

                newMsg.CreateAsEmail();
            }
        }
        /// <summary>
        /// Builds the approver variant of the swap-cancellation text, naming both employees. The
        /// message is created only when the owner and the linked employee both resolve.
        /// </summary>
        private void CreateSwapCancellationMessageForApprover(int clockNo, DateTime shiftdate, DateTime shiftdateLink, string shiftnames, string shiftnamesLink, int linkedClockNo, int approverClockNo)
        {
            SessionEmployee cSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(clockNo);
            SessionEmployee acceptingSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(linkedClockNo);
            SessionEmployee approverSessionEmp = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(approverClockNo);

            SS_Message newMsg = new SS_Message();
            Data.SS_MessageDTO dto = newMsg.data;

            if (cSessionEmp != null && acceptingSessionEmp != null)
            {
                dto.SSM_Author_ClockNumber = cSessionEmp.data.EMP_ClockNumber;
                dto.SSM_Subject = cSessionEmp.FullName + " has cancelled a request to swap shift(s) with: " + acceptingSessionEmp.FullName;
                dto.SSM_Body = "<p>" + cSessionEmp.FullName + " has cancelled the request to swap shift(s): " + shiftnames + " on " + shiftdate.ToShortDateString() +
                    " with " + acceptingSessionEmp.FullName + " shift(s): " + shiftnamesLink + " on " + shiftdateLink.ToShortDateString() + "</p>";
                dto.SSM_Body += "<p>This swap no longer needs your approval.<p>";

                newMsg.CreateAsEmail();
            }
        }
    }

    public class ScheduleShifts
    {
        /// <summary>
        /// Exactly one action runs per call. A non-empty deleteShifts takes precedence, then a
        /// non-null newShift, and otherwise a removal of shiftToRemove. defaultDayAdded is true
        /// only when a removal left no shifts and the default shift was saved.
        /// </summary>
        public void ScheduleShiftsForDay(int ClockNo, string CmpCode, DateTime ShiftDate, string RotaCode, Boolean CreateShifts, Business.SelfService.Rotas.ShiftSets newShift, string shiftToRemove, string defaultShiftCode, List<string> deleteShifts, out bool defaultDayAdded)
        {
            defaultDayAdded = false;
            // Only positive clock numbers are accepted, with dates from today up to 365 days
            // ahead. Anything else throws before any data is touched.
            if (ClockNo < 1 || ShiftDate < DateTime.Today || ShiftDate > DateTime.Today.AddDays(365))
                throw new Exception("Error scheduling shifts");

            Admin_Company comp = Repository.Admin_CompanyRepository.Instance.StartOfWeekFromCompanyCode(CmpCode);
            // The week number uses the FirstDay rule with the company's configured first day of
            // week. It is stored on any new shift record.
            int weekno = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(ShiftDate, System.Globalization.CalendarWeekRule.FirstDay, comp.DayOfWeekFromValue);

            //Add Shifts to the Employee's ShiftSet
            if (CreateShifts)
            {
                Business.SelfService.RSA2.ModShiftSet.Instance.CheckEmployeeShiftSet(ClockNo, CmpCode, ShiftDate, false);
            }

            // Fetched before the daily-record check, so the list reflects the day as it stood
            // before any change by this method.
            List<Shift_Records> shrecs = Repository.Shift_RecordsRepository.Instance.GetShiftRecords(ClockNo, ShiftDate, ShiftDate);

            // If the employee has no daily record for the date, the call ends with no shift
            // changes. It also ends after CheckEmployeeShiftSet has already run.
            if (Repository.DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(ClockNo, ShiftDate, ShiftDate).Count == 0)
            {
                return;
            }

            if (deleteShifts.Count > 0)
            {
                DeleteShifts(shrecs, deleteShifts, ClockNo, ShiftDate, CreateShifts);
            }

            //Adding a shift
            else if (newShift != null)
            {
                AddNewShiftRecord(shrecs, newShift, weekno, ClockNo, ShiftDate);
            }

            //Removing a shift
            else
            {
                RemovingShiftRecord(shrecs, ClockNo, ShiftDate, weekno, shiftToRemove, defaultShiftCode, out defaultDayAdded);
            }
        }

        private void RemovingShiftRecord(List<Shift_Records> shrecs, int clockNo, DateTime shiftDate, int weekno, string shiftToRemove, string defaultShiftCode, out bool defaultDayAdded)
        {
            defaultDayAdded = false;

            // Nothing happens without existing records or without both codes, so defaultDayAdded
            // stays false.
            if (shrecs.Count == 0 || string.IsNullOrWhiteSpace(shiftToRemove) || string.IsNullOrWhiteSpace(defaultShiftCode))
                return;

            string workingDayShiftSetToAllocatedAsDailyRecord = null;
            int shiftsRemoved = 0;

            foreach (Shift_Records sr in shrecs)
            {
                if (sr.data.SHR_WKD_Code == shiftToRemove)
                {
                    sr.DeleteRecord();
                    shiftsRemoved++;
                }
                else
                {
                    // Remembers the first surviving shift code in list order. The daily record is
                    // pointed at that code when at least one shift remains.
                    if (workingDayShiftSetToAllocatedAsDailyRecord == null)
                        workingDayShiftSetToAllocatedAsDailyRecord = sr.data.SHR_WKD_Code;
                }
            }

            // When every record matched, the day would be left empty, so a default shift record
            // with sequence 1 replaces them. For example, removing "A" from [A] saves one record
            // for defaultShiftCode, whereas removing "A" from [A, B] leaves B.
            if (shiftsRemoved == shrecs.Count)
            {
                //all shifts sets were removed, by default assign the default shift code
                workingDayShiftSetToAllocatedAsDailyRecord = defaultShiftCode;

                Shift_Records sr1 = new Shift_Records(clockNo, shiftDate, defaultShiftCode, weekno);
                sr1.data.SHR_SeqNo = 1;
                sr1.SaveRecord();

                defaultDayAdded = true;
            }

            if (workingDayShiftSetToAllocatedAsDailyRecord != null)
            {
                DailyRecords dr = Repository.DailyRecordsRepository.Instance.GetDailyScheduled(clockNo, shiftDate);

                // The daily record is updated only when its code actually differs.
                if (dr.data.DYR_WKD_Code != workingDayShiftSetToAllocatedAsDailyRecord)
                {
                    Repository.DailyRecordsRepository.Instance.UpdateDailyScheduledShift(dr.data.DYR_Clock_No, dr.data.DYR_Shift_Date, workingDayShiftSetToAllocatedAsDailyRecord);
                }
            }
        }

        private void AddNewShiftRecord(List<Shift_Records> shrecs, Business.SelfService.Rotas.ShiftSets newShift, int weekno, int clockNo, DateTime shiftDate)
        {
            if (newShift == null)
                return;

            // shift index/seq no at the correct place in order of shift start times.
            int seqNo = 1;
            Boolean addShiftstRecord = false;
            foreach (Shift_Records sr in shrecs)
            {
                if (!addShiftstRecord)
                {
                    // The new shift's start and finish times of day are parsed onto 1901-01-01 and
                    // compared with each record's SHR_Start_Time. It goes before the first record
                    // that starts no earlier than both. Example: a new shift 06:00–10:00 with
                    // records starting 12:00 (seq 1) and 18:00 (seq 2) gets seq 1, and the records
                    // become 2 and 3.
                    if (Convert.ToDateTime("1901-01-01 " + newShift.data.Shift_FinishTime.ToShortTimeString()) <= sr.data.SHR_Start_Time && Convert.ToDateTime("1901-01-01 " + newShift.data.Shift_StartTime.ToShortTimeString()) <= sr.data.SHR_Start_Time)
                    {
                        newShift.data.Shift_SeqNo = seqNo;
                        Repository.Shift_RecordsRepository.Instance.CreateShiftRecord(newShift, weekno);
                        addShiftstRecord = true;
                        seqNo++;
                    }
                }

                // Only records whose stored sequence differs are rewritten. Each one is re-read by
                // clock number, date and shift code before its sequence is updated.
                if (sr.data.SHR_SeqNo != seqNo)
                {
                    Shift_Records sr2 = Repository.Shift_RecordsRepository.Instance.GetShiftScheduled(sr.data.SHR_Clock_No, sr.data.SHR_Shift_Date, sr.data.SHR_WKD_Code);
                    Repository.Shift_RecordsRepository.Instance.UpdateShiftScheduledSeqNo(sr2.data.SHR_Clock_No, sr2.data.SHR_Shift_Date, sr2.data.SHR_WKD_Code, seqNo);
                }
                seqNo++;
            }

            // No existing record starts after the new shift, so it is appended with the next
            // sequence number. With an empty list that number is 1.
            if (!addShiftstRecord)
            {
                newShift.data.Shift_SeqNo = seqNo;
                Repository.Shift_RecordsRepository.Instance.CreateShiftRecord(newShift, weekno);
            }

            // Update the Daily Record with the shift set for the day with the earliest shift start time.
            shrecs = Repository.Shift_RecordsRepository.Instance.GetShiftRecords(clockNo, shiftDate, shiftDate);
            // The records are re-read after the insert, and the daily record takes the code of the
            // first one returned.
            if (shrecs.Count > 0)
            {
                DailyRecords dailyRec = Repository.DailyRecordsRepository.Instance.GetDailyScheduled(clockNo, shiftDate);

                if (dailyRec.data.DYR_WKD_Code != shrecs[0].data.SHR_WKD_Code)
                {
                    Repository.DailyRecordsRepository.Instance.UpdateDailyScheduledShift(dailyRec.data.DYR_Clock_No, dailyRec.data.DYR_Shift_Date, shrecs[0].data.SHR_WKD_Code);
                }
            }
        }

        private void DeleteShifts(List<Shift_Records> shrecs, List<string> deleteShifts, int clockNo, DateTime shiftDate, bool createShifts)
        {
            if (deleteShifts == null || deleteShifts.Count == 0)
                return;

            //Deleting selected Shifts
            foreach (string delShift in deleteShifts)
            {
                // A code is deleted only if it appears among the records fetched before this call.
                // Codes not scheduled that day are ignored.
                if (shrecs.FirstOrDefault(x => x.data.SHR_WKD_Code.Equals(delShift)) != null)
                {
                    Repository.Shift_RecordsRepository.Instance.DeleteShiftScheduled(clockNo, shiftDate, delShift);
                }
            }

            //To update the clocks shifts sequence number: Get available clock shift that remain and resequence them
            shrecs = Repository.Shift_RecordsRepository.Instance.GetShiftRecords(clockNo, shiftDate, shiftDate);
            // The remaining records are renumbered 1..n in the order they are returned, which
            // closes any gaps the deletions left.
            int newSeqNo = 1;
            foreach (Shift_Records shift in shrecs)
            {
                Repository.Shift_RecordsRepository.Instance.UpdateShiftScheduledSeqNo(clockNo, shiftDate, shift.data.SHR_WKD_Code, newSeqNo);
                newSeqNo++;
            }

            // When no shifts remain and shifts are not being created, the day's daily scheduled
            // record is also deleted.
            if (shrecs.Count == 0 && !createShifts)
            {
                Repository.DailyRecordsRepository.Instance.DeleteDailyScheduledShift(clockNo, shiftDate);
            }
        }

    }
}
