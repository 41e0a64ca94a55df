/*
 * Cancels pending absence requests and withdraws clearance requests for one clock number,
 * returning a CancellingRequestEvent with refreshed calendar entries. Each pending request is
 * checked for ownership and compared against the day's shift records and working shifts. It is
 * then deleted, and the shift slots and daily note it leaves unused are queued or removed. All
 * queued slots are deleted before the clearance requests are handled, and those requests only
 * reset the request code on their absence records. One email then covers both lists, and the
 * calendar is rebuilt last for each collected date, so a failed email skips the rebuild.
 */
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Calendar;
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
    public class ProcessRequestCancellations
    {
        /// <summary>
        /// absenceRequests holds ids of AbsenteeRequest rows, and clearanceRequests holds ids of
        /// AbsenteeRecords rows. If either is null, its foreach throws and the catch reports that
        /// as Response text.
        /// </summary>
        public static CancellingRequestEvent ProcessRequestCancellation(int employeeClockNo, List<CancellationRequest> absenceRequests, List<CancellationRequest> clearanceRequests)
        {
            CancellingRequestEvent e = new CancellingRequestEvent();
            try
            {
                // The loaded Employees entity is used only for the email. Every lookup uses
                // employeeClockNo.
                Employees employee = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(employeeClockNo);
                if (employee == null)
                {
                    e.Response = "The Employee for Clocknumber: " + employeeClockNo + " has not been found!";
                    return e;
                }
                List<DateTime> dates = new List<DateTime>();
                List<AbsenteeRequest> clearedRequestsRecords = new List<AbsenteeRequest>();
                List<AbsenteeRecords> clearedClearanceRecords = new List<AbsenteeRecords>();
                List<ShiftRecordsDelete> shiftsToDelete = new List<ShiftRecordsDelete>();
                foreach (CancellationRequest cR in absenceRequests)
                {
                    // The same ownership check is used as for clearances. A missing request is
                    // reported and skipped.
                    AbsenteeRequest absenceRecord = AbsenteeRequestRepository.Instance.FromKey(cR.AbsenteeId);
                    if (absenceRecord == null || absenceRecord.data.ABQ_Clock_No != employeeClockNo)
                    {
                        e.ErrorsWithDates = true;
                        e.Response = "There was a problem with some dates.";
                        continue;
                    }

                    List<AbsenteeRecords> absenceRecords = AbsenteeRecordsRepository.Instance.GetListAbsenteeRecordsForClockNoDateRangeAndShift(employeeClockNo, cR.RequestDate, cR.RequestDate, absenceRecord.data.ABQ_WKD_Code);
                    List<Shift_RecordsWorkingDays> shiftRecordsWorkingDays = Shift_RecordsRepository.Instance.GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDateAndWKDCode(employeeClockNo, cR.RequestDate, absenceRecord.data.ABQ_WKD_Code);
                    // The sort orders do not change the flag worked out below, since any shift
                    // record without a matching working shift sets it and the count check covers
                    // the rest. For example, two working shifts and one matching record give a
                    // count of 1, not 2, so the flag is set and no slot is queued.
                    List<EmployeeShifts> workingShifts = EmployeeShiftsRepository.Instance.ForClockNumberShiftBetweenDates(employeeClockNo, cR.RequestDate, cR.RequestDate).OrderBy(x=>x.data.Shift_Code).ToList();
                    List<Shift_Records> shiftRecords = Shift_RecordsRepository.Instance.GetShiftRecords(employeeClockNo, cR.RequestDate, cR.RequestDate).OrderBy(x => x.data.SHR_WKD_Code).ToList();
                    // This is looked up before the request is deleted because it is keyed on the
                    // request's id. If it is null, no note is deleted below.
                    var dailyRecord = Daily_NotesRepository.Instance.GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCode(employeeClockNo, absenceRecord.data.ABQ_Id, cR.RequestDate, absenceRecord.data.ABQ_WKD_Code);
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

                    // The request is added to the email list and its date kept before it is
                    // deleted. Deletion comes before the remaining-shift lookup, so that lookup no
                    // longer sees this request.
                    clearedRequestsRecords.Add(absenceRecord);
                    AddDateToList(dates, absenceRecord.data.ABQ_Shift_Date.GetValueOrDefault());
                    absenceRecord.DeleteRecord();

                    // When absence records still exist for the request's shift on that day, each
                    // pairing of such a record with a shift record whose code differs queues that
                    // shift record's slot and removes the daily note.
                    if (absenceRecords.Count > 0)
                    {
                        foreach (var requestRecord in absenceRecords)
                            foreach (var shiftRecord in shiftRecordsWorkingDays)
                            {
                                if ((requestRecord.data.ABR_WKD_Code != shiftRecord.data.SHR_WKD_Code) && !shiftRecordsUnrequired)
                                {
                                    dailyRecord?.DeleteRecord();
                                    shiftsToDelete.Add(new ShiftRecordsDelete { clock = employeeClockNo, shiftDate = shiftRecord.data.SHR_Shift_Date, ShiftCode = shiftRecord.data.SHR_WKD_Code });
                                }
                            }
                    }
                    else
                    {
                        // With no absence records, the slot matching the request's own shift code
                        // and clock number is queued and its note removed.
                        foreach (var shiftRecord in shiftRecordsWorkingDays)
                        {
                            if (shiftRecord.data.SHR_WKD_Code == absenceRecord.data.ABQ_WKD_Code && shiftRecord.data.SHR_Clock_No == absenceRecord.data.ABQ_Clock_No && !shiftRecordsUnrequired)
                            {
                                dailyRecord?.DeleteRecord();
                                shiftsToDelete.Add(new ShiftRecordsDelete { clock = employeeClockNo, shiftDate = shiftRecord.data.SHR_Shift_Date, ShiftCode = shiftRecord.data.SHR_WKD_Code });
                            }
                        }
                    }

                    // Unlike the earlier lookup, this one is not limited to the request's shift
                    // code, so every shift of the day is re-checked.
                    List<Shift_RecordsWorkingDays> shiftRecordsWorkingDaysRemaining =
                                Shift_RecordsRepository.Instance.GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDate(
                                    employeeClockNo, cR.RequestDate);

                    // Only when the request had no absence behind it, any remaining shift with no
                    // activity, request or absence record is queued as well.
                    if (absenceRecords.Count == 0)
                    {
                        foreach (var shiftRecord in shiftRecordsWorkingDaysRemaining)
                        {
                            List<AbsenteeRecords> shiftAbsenceRecords =
                                AbsenteeRecordsRepository.Instance.
                                    GetListAbsenteeRecordsForClockNoDateRangeAndShift(employeeClockNo,
                                        cR.RequestDate, cR.RequestDate, shiftRecord.data.SHR_WKD_Code);
                            
                                var absenteeRequests = AbsenteeRequestRepository.Instance.FromClockNumberForDates(employeeClockNo, cR.RequestDate, cR.RequestDate).Where(n => n.data.ABQ_WKD_Code == shiftRecord.data.SHR_WKD_Code).ToList();
                                List<ActivityRecords> activityRecords =
                                ActivityRecordsRepository.Instance.
                                    GetActivityRecordsClockNoShiftDateForShift(employeeClockNo,
                                        cR.RequestDate, shiftRecord.data.SHR_WKD_Code);
                            if (activityRecords.Count <= 0 && absenteeRequests.Count==0 && shiftAbsenceRecords.Count==0 && !shiftRecordsUnrequired)
                            {
                                shiftsToDelete.Add(new ShiftRecordsDelete { clock = employeeClockNo, shiftDate = shiftRecord.data.SHR_Shift_Date, ShiftCode = shiftRecord.data.SHR_WKD_Code });
                            }
                        }
                    }
                    // Cancelled holiday requests get a refusal record written from the request.
                    if (absenceRecord.data.ABQ_Type.Trim() == "H")
                    {
                        Refused_HolidayRepository.Instance.WriteRefusalRecordFromABQ(absenceRecord, 1);
                    }
                }

                // Slots are deleted here, before clearances are handled and before the calendar is
                // rebuilt, so the returned display comes after the deletions. Each entry also
                // clears the daily scheduled records for its clock number and date.
                foreach (ShiftRecordsDelete sSlot in shiftsToDelete)
                {
                    DeleteShiftRecords(sSlot.clock, sSlot.shiftDate, sSlot.ShiftCode);
                    DeleteDailyRecords(sSlot.clock, sSlot.shiftDate);
                }
                
                // Withdrawing a clearance keeps the absence record and only clears its request
                // code. For example, a record waiting with code 1 is saved with null, and its date
                // joins the calendar refresh.
                foreach (CancellationRequest cR in clearanceRequests)
                {
                    AbsenteeRecords record = iTimeBusinessLayer.Repository.AbsenteeRecordsRepository.Instance.FromKey(cR.AbsenteeId);
                    if (record == null || record.data.ABR_Clock_No != employeeClockNo)
                    {
                        e.ErrorsWithDates = true;
                        e.Response = "There was a problem with some dates.";
                        continue;
                    }
                    clearedClearanceRecords.Add(record);
                    AddDateToList(dates, record.data.ABR_Shift_Date.GetValueOrDefault());
                    record.data.ABR_Request_Code = null;
                    record.SaveRecord();
                }
                
                    // Both lists are created above and are never null, so CreateMessage returns
                    // early only when no request or clearance passed the ownership check.
                    CreateMessage(employee, clearedRequestsRecords, clearedClearanceRecords);
                

                // Runs after the email, so an exception from CreateMessage skips this refresh.
                for (int i = 0; i < dates.Count; i++)
                {
                    DisplayRequest _displayRequest = DisplayCalendarRequests.Instance.DisplayCalendarRequest(new DisplayRequest(employeeClockNo, dates[i], dates[i]));
                    e.DisplayList.AddRange(_displayRequest.DisplayList);
                    if (i == dates.Count - 1)
                    {
                        e.Hsa = _displayRequest.Hsa;
                    }
                }
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception("Event cancel request failed", "Failure", ex);
                // Deletions and saves made before the exception are not undone. Response carries
                // the exception message.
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
        /// One time-stripped entry per calendar day, kept in first-seen order.
        /// </summary>
        private static void AddDateToList(List<DateTime> dates, DateTime date)
        {
            if (!dates.Any(x => x.Date == date.Date))
            {
                dates.Add(date.Date);
            }
        }

        /// <summary>
        /// A null list never counts as empty here: null?.Count == 0 is false. The early return
        /// therefore needs both lists to be non-null and empty.
        /// </summary>
        private static void CreateMessage(Employees emp, List<AbsenteeRequest> pending, List<AbsenteeRecords> clearances)
        {
            if (pending?.Count == 0 && clearances?.Count == 0)
            {
                return;
            }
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
            // A false result throws after all cancellations have already been applied, and the
            // caller turns the exception into Response text.
            if (gen.GenerateAbsenceRequestCancellation(pending, clearances))
            {
                var msg = new SS_Message(emp.data.EMP_ClockNumber, null, gen.Subject, gen.Body);
                msg.CreateAsEmail();
            }
            else
            {
                throw new System.Exception("Unable to generate message. Your pending request(s) and/or clearence request(s) have still been processed.");
            }
        }

    }
}
