/*
 * Clears a self-service employee's recorded absences, one CancellationRequest at a time, and
 * returns a CancellingRequestEvent holding recalculated calendar entries and any error text. Each
 * request's absence record is checked for ownership and then ruled on by the master HSA exception
 * period, if one exists. Denied requests are reported, asked ones are saved as pending, and
 * allowed ones are deleted at once, as are all owned records when no exception period exists.
 * Shift slots left without activity, requests or absences are queued and removed after the
 * calendar has been rebuilt for each collected date. An email is sent last, unless a request was
 * allowed outright.
 */
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Calendar;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Business.SelfService.RSA2;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;
using iTimeBusinessLayer.Repository.SelfService.Absences;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using welrobex.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class ProcessAbsenceClearance
    {
        /// <summary>
        /// Every failure inside, including a null employee or request list, is caught below and
        /// returned as Response text rather than thrown. Work done before the failure is not
        /// undone.
        /// </summary>
        public static CancellingRequestEvent ProcessClearanceRequest(SessionEmployee employee, List<CancellationRequest> clearRequests)
        {
            CancellingRequestEvent e = new CancellingRequestEvent();
            // Stays true unless some request gets an Allow ruling, and decides at the end whether
            // the email is sent.
            bool wasProcessed = true;
            try
            {
                // An unknown clock number ends the call early with only Response set, before any
                // request is read.
                if (EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(employee.data.EMP_ClockNumber) == null)
                {
                    e.Response = "The Employee for Clocknumber: " + employee.data.EMP_ClockNumber + " has not been found!";
                    return e;
                }
                List<DateTime> dates = new List<DateTime>();
                List<AbsenteeRecords> clearedAbsencesRecords = new List<AbsenteeRecords>();
                List<ShiftRecordsDelete> shiftsToDelete = new List<ShiftRecordsDelete>();

                foreach (CancellationRequest cR in clearRequests)
                {
                    // A missing record is skipped and flagged in the same way as one belonging
                    // to another clock number.
                    AbsenteeRecords absenceRecordForClearance = AbsenteeRecordsRepository.Instance.FromKey(cR.AbsenteeId);
                    if (absenceRecordForClearance == null || absenceRecordForClearance.data.ABR_Clock_No != employee.ClockNumber)
                    {
                        e.ErrorsWithDates = true;
                        e.Response = "There was a problem with some dates.";
                        continue;
                    }
                    // Fetched again for every request, using the employee's rule code. Null means
                    // no exception period applies, and every owned record is then deleted straight
                    // away.
                    SS_ExceptionPeriods exceptionPeriods = SS_ExceptionPeriodsRepository.Instance.GetMasterHSAException(employee.GetRuleCode());
                    List<ActivityRecords> activityRecords = ActivityRecordsRepository.Instance.GetActivityRecordsClockNoShiftDateForDaily(employee.ClockNumber, cR.RequestDate);
                    List<EmployeeShifts> workingShifts = EmployeeShiftsRepository.Instance.ForClockNumberShiftBetweenDates(employee.ClockNumber, cR.RequestDate, cR.RequestDate);
                    List<Shift_Records> shiftRecords = Shift_RecordsRepository.Instance.GetShiftRecords(employee.ClockNumber, cR.RequestDate, cR.RequestDate);
                    List<AbsenteeRecords> otherrecords = AbsenteeRecordsRepository.Instance.GetListAbsenteeRecordsForClockNoDateRangeAndShift(employee.ClockNumber, cR.RequestDate, cR.RequestDate, absenceRecordForClearance.data.ABR_WKD_Code);
                    // The loop below sets shiftRecordsUnrequired when the day's shift records and
                    // working shifts do not match one for one, and a set flag stops any slot being
                    // queued for this request. Example: working shifts A and B with shift records
                    // A and C stops at C and sets it. Records A alone match once, and 1 differs
                    // from 2, so the count check after the loop sets it. Records A and B leave it
                    // false.
                    int count = 0;
                    bool shiftRecordsUnrequired = false;
                    foreach (Shift_Records sShift in shiftRecords)
                    {
                        if (workingShifts.Any(item => item.data.Shift_Code == sShift.data.SHR_WKD_Code))
                        {
                            shiftRecordsUnrequired = false;
                            count++;
                        }
                        else
                        {
                            shiftRecordsUnrequired = true;
                            break;
                        }
                    }
                    if (!shiftRecordsUnrequired && count != workingShifts.Count) shiftRecordsUnrequired = true;
                    bool addDate = true;
                    if (exceptionPeriods != null)
                    {
                        SS_ExceptionPeriods.ExceptionRuling ruling;
                        string message;
                        // The ruling uses the record's own shift date, while the lookups above use
                        // the request's date.
                        ruling = exceptionPeriods.ValidateCancellationRequest(absenceRecordForClearance.data.ABR_Shift_Date.GetValueOrDefault(), out message);
                        // A denial leaves the record untouched, puts the ruling's message on the
                        // request itself and, through addDate, marks the event as having date
                        // errors.
                        if (ruling == SS_ExceptionPeriods.ExceptionRuling.Deny || ruling == SS_ExceptionPeriods.ExceptionRuling.DenyByException)
                        {
                            cR.CancellationRequestError = message;
                            addDate = false;
                        }
                        else
                        {
                            // Allow rulings set request code 2, so the record is deleted below,
                            // and clear wasProcessed. Ask rulings set code 1, so the record is
                            // saved with the request still pending.
                            switch (ruling)
                            {
                                case SS_ExceptionPeriods.ExceptionRuling.Allow:
                                case SS_ExceptionPeriods.ExceptionRuling.AllowByException:
                                    absenceRecordForClearance.data.ABR_Request_Code = 2;
                                    wasProcessed = false;
                                    break;
                                case SS_ExceptionPeriods.ExceptionRuling.Ask:
                                case SS_ExceptionPeriods.ExceptionRuling.AskByException:
                                    absenceRecordForClearance.data.ABR_Request_Code = 1;
                                    break;
                            }
                        }
                    }
                    if (addDate)
                    {

                        AddDateToList(dates, absenceRecordForClearance.data.ABR_Shift_Date.GetValueOrDefault());
                        if (absenceRecordForClearance.data.ABR_Request_Code == 2 || exceptionPeriods == null)
                        {
                            absenceRecordForClearance.DeleteRecord();
                            // Activity on the cleared absence's own shift code keeps that slot.
                            // With no such activity and with the shifts matching, the slot for
                            // that code is queued.
                            List<ActivityRecords> activityRecordsSaved = activityRecords.Where(n => n.data.ACR_WKD_Code == absenceRecordForClearance.data.ABR_WKD_Code).ToList();
                            if (activityRecordsSaved.Count <= 0 && !shiftRecordsUnrequired)
                            {
                                shiftsToDelete.Add(new ShiftRecordsDelete { clock = employee.ClockNumber, shiftDate = cR.RequestDate, ShiftCode = absenceRecordForClearance.data.ABR_WKD_Code });
                            }

                            // Runs after the cleared record has been deleted. Each working-day
                            // shift on the date is re-examined and queued only when it has no
                            // activity, no pending request and no absence record.
                            List<Shift_RecordsWorkingDays> shiftRecordsWorkingDays =
                                Shift_RecordsRepository.Instance.GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDate(
                                    employee.ClockNumber, cR.RequestDate);
                            foreach (var shiftRecord in shiftRecordsWorkingDays)
                            {

                                List<AbsenteeRecords> absenceRecord =
                                    AbsenteeRecordsRepository.Instance.
                                        GetListAbsenteeRecordsForClockNoDateRangeAndShift(employee.ClockNumber,
                                            cR.RequestDate, cR.RequestDate, shiftRecord.data.SHR_WKD_Code);
                                
                                    var absenteeRequests = AbsenteeRequestRepository.Instance.FromClockNumberForDates(employee.ClockNumber, cR.RequestDate, cR.RequestDate).Where(n => n.data.ABQ_WKD_Code == shiftRecord.data.SHR_WKD_Code).ToList();
                                    List<ActivityRecords> activityRecordshift =
                                    ActivityRecordsRepository.Instance.
                                        GetActivityRecordsClockNoShiftDateForShift(employee.ClockNumber,
                                            cR.RequestDate, shiftRecord.data.SHR_WKD_Code);

                                if (activityRecordshift.Count <= 0 && absenteeRequests.Count == 0 &&
                                    absenceRecord.Count == 0 && !shiftRecordsUnrequired)
                                {
                                    shiftsToDelete.Add(new ShiftRecordsDelete { clock = employee.ClockNumber, shiftDate = shiftRecord.data.SHR_Shift_Date, ShiftCode = shiftRecord.data.SHR_WKD_Code });  
                                }
                            }
                            if (absenceRecordForClearance.data.ABR_Type.Trim() == "H")
                            {
                                Refused_HolidayRepository.Instance.WriteRefusalRecordFromABR(absenceRecordForClearance, 1);
                            }
                            // Runs for every deleted record, with fixed reason and source texts.
                            ModShiftSet.Instance.CheckSlotRecordStatus(absenceRecordForClearance.data.ABR_Clock_No.GetValueOrDefault(), absenceRecordForClearance.data.ABR_Shift_Date.GetValueOrDefault(), absenceRecordForClearance.data.ABR_WKD_Code, "Clear Absence", 0, "Self Service");

                        }
                        else
                        {
                            // Ask rulings end here: the record is kept with request code 1, and
                            // its date still triggers a calendar refresh.
                            absenceRecordForClearance.SaveRecord();
                        }
                        clearedAbsencesRecords.Add(absenceRecordForClearance);
                    }
                    else
                    {
                        e.ErrorsWithDates = true;
                        e.Response = "There was a problem with some dates.";
                    }
                }

                // The calendar is recalculated once for each date collected, after every request
                // has been handled. Hsa ends up taken from the last date.
                for (int i = 0; i < dates.Count; i++)
                {
                    DisplayRequest _displayRequest = DisplayCalendarRequests.Instance.DisplayCalendarRequest(new DisplayRequest(employee.data.EMP_ClockNumber, dates[i], dates[i]));
                    e.DisplayList.AddRange(_displayRequest.DisplayList);
                    if (i == dates.Count - 1)
                    {
                        e.Hsa = _displayRequest.Hsa;
                    }
                }

            // Slots are deleted after the calendar loop above, so the returned DisplayList is
            // built before these deletions. The daily-record call is given only the clock number
            // and date.
            foreach (ShiftRecordsDelete sSlot in shiftsToDelete)
            {
                DeleteShiftRecords(sSlot.clock, sSlot.shiftDate, sSlot.ShiftCode);
                DeleteDailyRecords(sSlot.clock, sSlot.shiftDate);
            }
            // If any request was allowed outright, no email is sent for any of them. With no
            // exception period, or only Ask rulings, the email covers every processed record.
            if (wasProcessed)
            {
                CreateMessage(employee, clearedAbsencesRecords);
            }
            }
            catch (Exception ex)
            {
                // Response is replaced by the exception message, including the one thrown from
                // CreateMessage.
                WELROBEXLog.Exception("Event cancel request failed", "Failure", ex);
                e.Response = "Failed due to: " + ex.Message;
            }
            return e;
        }

        private static void DeleteShiftRecords(int clockNo, DateTime shiftDate, string shiftCode)
        {
            Shift_RecordsRepository.Instance.DeleteShiftScheduled(clockNo, shiftDate, shiftCode);
        }
        private static void DeleteDailyRecords(int clockNo, DateTime shiftDate)
        {
            DailyRecordsRepository.Instance.DeleteDailyScheduledShift(clockNo, shiftDate);
        }
        /// <summary>
        /// Keeps one time-stripped entry per calendar day, in first-seen order. For example, 10:00
        /// and 15:30 on the same day add one entry at 00:00.
        /// </summary>
        private static void AddDateToList(List<DateTime> dates, DateTime date)
        {
            if (!dates.Any(x => x.Date == date.Date))
            {
                dates.Add(date.Date);
            }
        }
        
        /// <summary>
        /// Loads the company's holiday, absence and sickness lookup tables and the shared sub-type
        /// tables before generating the cancellation text. It is called even when clearances is
        /// empty.
        /// </summary>
        private static void CreateMessage(SessionEmployee emp, List<AbsenteeRecords> clearances)
        {
                MessageGenerator gen = new MessageGenerator(emp);
                gen.SetHolidayTypes(HolidayTypesRepository.Instance.FromCompanyCode(emp.data.EMP_CMP_Code));
                gen.SetAbsencePaid(AbsencePaidRepository.Instance.FromCompanyCode(emp.data.EMP_CMP_Code));
                gen.SetAbsenceTypes(AbsenceTypesRepository.Instance.FromCompanyCode(emp.data.EMP_CMP_Code));
                gen.SetSickPaid(SickPaidRepository.Instance.FromCompanyCode(emp.data.EMP_CMP_Code));
                gen.SetSickTypes(SickTypesRepository.Instance.FromCompanyCode(emp.data.EMP_CMP_Code));
                gen.SetSubAbsencePaid(SubAbsencePaidRepository.Instance.All());
                gen.SetSubAbsenceTypes(SubAbsenceTypesRepository.Instance.All());
                gen.SetSubSickPaid(SubSickPaidRepository.Instance.All());
                gen.SetSubSickTypes(SubSickTypesRepository.Instance.All());
                // A false result throws after all clearances have been applied. The caller's catch
                // turns the exception message into Response.
                if (gen.GenerateAbsenceCancellation(clearances))
                {
                    var msg = new SS_Message(emp.data.EMP_ClockNumber, null, gen.Subject, gen.Body);
                    msg.CreateAsEmail();
                }
                else
                {
                    throw new System.Exception("Unable to generate referral message. Your absence clearence request(s) have still been processed.");
                }
        }
    }
}
