/*
 * Validates a self-service absence request made of one or more dated events and turns it into
 * absence bookings. It then checks those bookings against the company ruleset and the employee's
 * entitlements, and saves them as approved records or referred requests. ProcessRequestedAbsence
 * drives the whole flow through the shared Instance: it loads the employee and lookup lists once,
 * validates each event, rejects clashing date and period pairs, applies ruleset validation, and
 * builds records per shift set or per selected shift. Failures become messages on the event a
 * booking came from (found by EventOf), and each stage returns early with Response "Failed". No
 * absence record or request is saved until every stage has passed, and only referred requests lead
 * to CreateMessage.
 */
namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    using EmployeeEntitlements;
    using iTimeBusinessLayer.Business.SelfService.Calendar;
    using iTimeBusinessLayer.Business.SelfService.Rotas;
    using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
    using iTimeBusinessLayer.Business.SelfService.RSA2;
    using iTimeBusinessLayer.Repository;
    using iTimeBusinessLayer.Repository.SelfService.Absences;
    using iTimeBusinessLayer.Repository.SelfService.Calendar;
    using iTimeBusinessLayer.Repository.SelfService.Rotas;
    using welrobex.Common.Logging;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The Process Requested Absences class.
    /// This class is used to process Absences that are requested.
    /// It is thread safe.
    /// </summary>
    public sealed class ProcessRequestedAbsences
    {
        /// <summary>
        /// Internal instance of the Process Requested Absences class.
        /// </summary>
        private static volatile ProcessRequestedAbsences instance;

        /// <summary>
        /// Object used to sync up thread safety.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// The private constructor leaves Instance as the only way to get the object. The class
        /// holds no fields besides the instance and its lock, so every working list used by
        /// ProcessRequestedAbsence is local to that call.
        /// </summary>
        private ProcessRequestedAbsences()
        {
        }

        /// <summary>
        /// Gets an Instance of the Process Requested Absences class.
        /// </summary>
        public static ProcessRequestedAbsences Instance
        {
            get
            {
                // Double-checked locking: the unlocked test avoids taking syncRoot once the
                // instance exists, and the volatile field means a reader sees either null or the
                // fully built instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Tested again inside the lock because another thread may have created the
                        // instance between the first test and acquiring syncRoot; without it two
                        // instances could be built.
                        if (instance == null)
                        {
                            instance = new ProcessRequestedAbsences();
                        }
                    }
                }

                return instance;
            }
        }

        #region Public Methods

        /// <summary>
        /// Gets the current ruleset for the company management are responsible for.
        /// If there is no ruleset then 0 is returned back and the screens will be disabled.
        /// </summary>
        /// <param name="companyCode">The company Code</param>
        /// <returns>The ruleset found or 0 for not found.</returns>
        public int GetCompanyRuleset(string companyCode, List<Admin_Company> adminRecords)
        {
            // The company needs an SSENABLED row before its SSRULESET row is read. The stored
            // company code is trimmed but companyCode is compared as given, so a padded argument
            // never matches.
            if (adminRecords.FirstOrDefault(x => x.data.ADM_CMP_Code.Trim().Equals(companyCode) && x.data.ADM_Key.Equals(ADMINSettingEnabled.SSENABLED.ToString())) != null)
            {
                Admin_Company foundRecord = adminRecords.FirstOrDefault(x => x.data.ADM_CMP_Code.Trim().Equals(companyCode) && x.data.ADM_Key.Equals(ADMINSettingEnabled.SSRULESET.ToString()));
                int iRuleSet = 0;

                // TryParse guards against a non-numeric value. For example, with SSENABLED present
                // and SSRULESET "3" the result is 3, while SSRULESET "abc" or no SSRULESET row
                // gives 0, the same as a company that is not enabled.
                if (foundRecord != null && int.TryParse(foundRecord.data.ADM_Value, out iRuleSet)) 
                {
                    return iRuleSet;
                }
            }

            return 0;
        }

        /// <summary>
        /// Process the requested absence code.
        /// </summary>
        /// <param name="clockNo">The logged on users clock number.</param>
        /// <param name="bkEvent">The bookings event details.</param>
        /// <returns>The Booking Event object back.</returns>
        public BookingEvent ProcessRequestedAbsence(int clockNo, BookingEvent bkEvent)
        {
            // These start as empty placeholders. All of them are replaced inside the try below,
            // and any exception there returns before they are read.
            Employees thisEmployee = new Employees();
            var hltrecs = new List<HolidayTypes>();
            var abprecs = new List<AbsencePaid>();
            var abtrecs = new List<AbsenceTypes>();
            var skprecs = new List<SickPaid>();
            var sktrecs = new List<SickTypes>();
            var subabprecs = new List<SubAbsencePaid>();
            var subabtrecs = new List<SubAbsenceTypes>();
            var subskprecs = new List<SubSickPaid>();
            var subsktrecs = new List<SubSickTypes>();

            BookingEvent returnBookEvent = bkEvent;

            try
            {
                // A missing employee is reported on the response rather than thrown, so the caller
                // always gets bkEvent back with Response set.
                thisEmployee = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(clockNo);
                if (thisEmployee == null)
                {
                    returnBookEvent.Response = string.Format("Employee for Clocknumber: {0} has not been found.", clockNo);
                    return returnBookEvent;
                }
                // The main type and paid lists are filtered by the employee's company, while the
                // four sub-type lists are loaded whole. DeriveFullAbsenceDescription and
                // CreateMessage then match sub types by code alone.
                hltrecs = HolidayTypesRepository.Instance.FromCompanyCode(thisEmployee.data.EMP_CMP_Code);
                abprecs = AbsencePaidRepository.Instance.FromCompanyCode(thisEmployee.data.EMP_CMP_Code);
                abtrecs = AbsenceTypesRepository.Instance.FromCompanyCode(thisEmployee.data.EMP_CMP_Code);
                skprecs = SickPaidRepository.Instance.FromCompanyCode(thisEmployee.data.EMP_CMP_Code);
                sktrecs = SickTypesRepository.Instance.FromCompanyCode(thisEmployee.data.EMP_CMP_Code);
                subabprecs = SubAbsencePaidRepository.Instance.All();
                subabtrecs = SubAbsenceTypesRepository.Instance.All();
                subskprecs = SubSickPaidRepository.Instance.All();
                subsktrecs = SubSickTypesRepository.Instance.All();
            }
            catch (Exception ex)
            {
                WELROBEXLog.Exception("Process requested absence failed", "Failure", ex);
                returnBookEvent.Response = "Failed - " + ex.Message;
                return returnBookEvent;
            }

            // Admin rows are fetched with the trimmed company code and reused by the rule code,
            // ruleset validation, entitlement and summary calls further down.
            List<Admin_Company> adminRecords = Admin_CompanyRepository.Instance.GetMainRulesForCompany(thisEmployee.data.EMP_CMP_Code.Trim());
            int RuleCode = thisEmployee.GetRuleCode(adminRecords);

            // A zero rule code stops processing before any event is looked at, so no event
            // receives ReturnMessages in this case; only Response explains the failure.
            if (RuleCode == 0)
            {
                returnBookEvent.Response = "A RuleSet has not been found. Unable to process request.";
                return returnBookEvent;
            }

            // ok gathers failures across all events and all later stages. Each event still runs
            // all of its checks, so every failing event gets its own messages in a single pass.
            bool ok = true;

            List<AbsenceBooking> absBookings = new List<AbsenceBooking>();
            // eventIndex follows the position of ev in bkEvent.Events, so messages can be added
            // through the list as well as through ev.
            int eventIndex = 0;

            foreach (EventRequest ev in bkEvent.Events)
            {
                bool valid = true;
                string BkValueDesc = string.Empty;
                string BkSubValueDesc = string.Empty;

                // hasShifts is false for a null or empty Shifts list. IsShiftReferred is true when
                // there are no shifts or when every shift is selected; for example, 3 shifts with
                // 2 selected gives false, and the event is then booked shift by shift.
                bool hasShifts = ev.Shifts?.Count > 0;
                bool IsShiftReferred = hasShifts ? ev.Shifts?.Count == ev.Shifts?.Count(s => s.Selected) : true;

                // Set up a new list of return messages to collect the validation failures.
                ev.ReturnMessages = new List<string>();

                // Compared by date only: with a lock date of 31/03, a request for 31/03 is refused
                // and one for 01/04 passes this test.
                if (ev.Date.Date <= thisEmployee.LockDate.Date)
                {
                    ev.ReturnMessages.Add("You cannot book before " + thisEmployee.LockDate.ToString("dd/MM/yyyy"));
                    valid = false;
                }

                // Any overtime apportionment row for this clock number on the event's date blocks
                // the booking.
                if (OvertimeApportionmentRepository.Instance.FromClockNumberForShiftDate(thisEmployee.data.EMP_ClockNumber, ev.Date.Date) != null)
                {
                    ev.ReturnMessages.Add("Employee is locked due to Overtime Apportionment.");
                    valid = false;
                }

                // Blank and unrecognised types get the same message. The description lookups run
                // only when the type has passed both tests, because they switch on it.
                if (string.IsNullOrWhiteSpace(ev.AType))
                {
                    ev.ReturnMessages.Add("The Absence Type is invalid.");
                    valid = false;
                }
                else if (!EventRequestRepository.Instance.ValidateAbsenceType(ev.AType))
                {
                    ev.ReturnMessages.Add("The Absence Type is invalid.");
                    valid = false;
                }
                else
                {
                    // The main description is looked up with sub code 0, so it stays the main
                    // type's name. A non-zero SubCode gets a second lookup with main code 0, whose
                    // success can come from the sub-type list alone.
                    if (!DeriveFullAbsenceDescription(thisEmployee.data.EMP_CMP_Code, ev.AType, ev.ACode, 0, hltrecs, abprecs, abtrecs, skprecs, sktrecs, subabprecs, subabtrecs, subskprecs, subsktrecs, out BkValueDesc))
                    {
                        ev.ReturnMessages.Add("The Absence Name has not been found.");
                        valid = false;
                    }
                    if (ev.SubCode > 0)
                    {
                        if (!DeriveFullAbsenceDescription(thisEmployee.data.EMP_CMP_Code, ev.AType, 0, ev.SubCode, hltrecs, abprecs, abtrecs, skprecs, sktrecs, subabprecs, subabtrecs, subskprecs, subsktrecs, out BkSubValueDesc))
                        {
                            ev.ReturnMessages.Add("The Sub Type Name has not been found.");
                            valid = false;
                        }
                    }
                }

                // Clock Cover
                if (hasShifts)
                {
                    // With shifts, the client's period is overwritten: "D" when all shifts are
                    // selected and "X" when only some are. Without shifts the period sent by the
                    // client is kept.
                    ev.SelectedPeriod = IsShiftReferred ? "D" : "X";
                }

                // A null or blank period fails here, which covers events without shifts for which
                // the client sent no period.
                if (string.IsNullOrWhiteSpace(ev.SelectedPeriod))
                {
                    ev.ReturnMessages.Add("The Selected Period is invalid.");
                    valid = false;
                }
                else
                {
                    if (!EventRequestRepository.Instance.ValidateSelectedPeriod(ev.SelectedPeriod))
                    {
                        ev.ReturnMessages.Add("The Selected Period is invalid.");
                        valid = false;
                    }

                    // IsShiftReferred is false only when Shifts has entries, so Shifts is non-null
                    // inside this branch. Each selected shift is checked for an existing record
                    // and an existing request on its own shift code.
                    if (!IsShiftReferred)
                    {
                        foreach (var shift in ev.Shifts.Where(s => s.Selected))
                        {
                            // Only the first character of the period is passed, so "CM" and "CF"
                            // are both checked as 'C'.
                            if (AbsenteeRecordsRepository.Instance.CheckAbsenteeRecordAlreadyExist(thisEmployee.data.EMP_ClockNumber, ev.Date, char.Parse(ev.SelectedPeriod.Substring(0, 1)), true, shift.ShiftCode))
                            {
                                // Duplicates set ok but not valid, so the booking is still built
                                // below; the stage check after the loop then returns Failed.
                                bkEvent.Events[eventIndex].ReturnMessages.Add($"Absence Record already exists for {shift.ShiftName}.");
                                ok = false;
                            }
                            if (AbsenteeRequestRepository.Instance.CheckAbsenteeRequestAlreadyExist(thisEmployee.data.EMP_ClockNumber, ev.Date, char.Parse(ev.SelectedPeriod.Substring(0, 1)), true, shift.ShiftCode))
                            {
                                bkEvent.Events[eventIndex].ReturnMessages.Add($"Absence Request already exists for {shift.ShiftName}.");
                                ok = false;
                            }
                        }
                    }
                    else
                    {
                        // For whole-event bookings the existence check covers the date and period
                        // with no shift code.
                        if (AbsenteeRecordsRepository.Instance.CheckAbsenteeRecordAlreadyExist(thisEmployee.data.EMP_ClockNumber, ev.Date, char.Parse(ev.SelectedPeriod.Substring(0, 1)), false, null))
                        {
                            bkEvent.Events[eventIndex].ReturnMessages.Add("Absence Record already exists.");
                            ok = false;
                        }
                        if (AbsenteeRequestRepository.Instance.CheckAbsenteeRequestAlreadyExist(thisEmployee.data.EMP_ClockNumber, ev.Date, char.Parse(ev.SelectedPeriod.Substring(0, 1)), false, null))
                        {
                            bkEvent.Events[eventIndex].ReturnMessages.Add("Absence Request already exists.");
                            ok = false;
                        }
                    }
                }

                if (valid)
                {
                    // From here these must be valid entries so we can build up the absence booking.
                    if (IsShiftReferred)
                    {
                        // One booking covers the whole event, taking its times from the client's
                        // From, To and Time values.
                        var absence = new AbsenceBooking()
                        {
                            Date = ev.Date,
                            ShortAbsenceType = ev.AType,
                            BkCode = ev.ACode,
                            BkValue = BkValueDesc,
                            BkSubCode = ev.SubCode,
                            BkSubValue = BkSubValueDesc,
                            ShortDayType = ev.SelectedPeriod,
                            Start = ev.From,
                            Finish = ev.To,
                            Time = ev.Time,
                            Note = ev.Note
                        };

                        // A clock booking (CM or CF) needs either a Time or both From and To. For
                        // example, From 09:00 with To and Time empty fails, Time 2:00 alone
                        // passes, and From 09:00 with To 11:00 and no Time passes. This guarantees
                        // Start and Finish both have values whenever Time is empty, which the
                        // hour-based branch later relies on.
                        if (absence.ShortDayType.Equals("CM") || absence.ShortDayType.Equals("CF"))
                        {
                            if ((!absence.Start.HasValue && !absence.Finish.HasValue && !absence.Time.HasValue) ||
                                (ev.From.HasValue != ev.To.HasValue && !ev.Time.HasValue)
                               )
                            {
                                ev.ReturnMessages.Add("No valid From/To or Time values.");
                                ok = false;
                            }
                        }

                        // The booking is added even when the clock check fails; ok then stops
                        // processing at the stage check after the loop.
                        absBookings.Add(absence);
                    }
                    else
                    {
                        // One booking is made per selected shift, each carrying its shift code and
                        // the period "X" set above.
                        foreach (var shift in ev.Shifts.Where(s => s.Selected))
                        {
                            absBookings.Add(new AbsenceBooking()
                            {
                                Date = ev.Date,
                                ShortAbsenceType = ev.AType,
                                BkCode = ev.ACode,
                                BkValue = BkValueDesc,
                                BkSubCode = ev.SubCode,
                                BkSubValue = BkSubValueDesc,
                                ShortDayType = ev.SelectedPeriod,
                                Start = new TimeSpan(shift.StartTime.TimeOfDay.Ticks),
                                Finish = new TimeSpan(shift.FinishTime.TimeOfDay.Ticks),
                                Time = (shift.FinishTime < shift.StartTime ?
                                    shift.FinishTime.AddDays(1) :
                                    shift.FinishTime) - shift.StartTime,
                                Note = ev.Note,
                                ShiftCode = shift.ShiftCode
                            });
                        }
                    }
                }
                else
                {
                    // ev is the item at eventIndex, so this keeps the messages collected above on
                    // the event. No booking is built for an invalid event.
                    bkEvent.Events[eventIndex].ReturnMessages = ev.ReturnMessages;
                    ok = false;
                }

                eventIndex++;
            }

            // First stage failure: the caller gets bkEvent back with per-event ReturnMessages and
            // Response "Failed", and nothing has been written.
            if (!ok)
            {
                returnBookEvent = bkEvent;
                returnBookEvent.Response = "Failed";
                return returnBookEvent;
            }

            //
            // Validate that there is not more than one booking per day per period.
            //
            absBookings.Sort((ps1, ps2) => DateTime.Compare(ps1.Date, ps2.Date));

            // currentDate only needs a starting value, because the first flag stops the first
            // booking from being compared with it.
            DateTime currentDate = DateTime.Today;
            bool first = true;
            // datePeriods holds the periods of the non-clock bookings already seen on currentDate.
            // Shift-coded bookings are left out by the loop filter, since their duplicates were
            // checked per shift.
            List<string> datePeriods = new List<string>();

            // Date and DayType check.
            foreach (var abook in absBookings.Where(a => string.IsNullOrWhiteSpace(a.ShiftCode)))
            {
                // The first booking has nothing before it to compare against. It only seeds
                // currentDate and datePeriods.
                if (first)
                {
                    first = false;
                }
                else if (abook.Date.CompareTo(currentDate) == 0)
                {
                    // Clock bookings may share a date with other bookings. For other periods, a
                    // further booking on the same date clashes when it or any earlier one on that
                    // date is a whole day ("D"), or an earlier one has the same period. For
                    // example, "M" with "A" is allowed, but "D" with "M" is not, in either order.
                    if(abook.ShortDayType != "CM" && abook.ShortDayType != "CF")
                    {
                        // Any is false on an empty list. So when the earlier bookings on this date
                        // were all clock bookings, nothing has been recorded and any period
                        // passes.
                        if (datePeriods.Any(p => p == "D" || p == abook.ShortDayType || abook.ShortDayType == "D"))
                        {
                            // The message goes to the event with the booking's date and period.
                            EventOf(bkEvent, abook).ReturnMessages.Add("More than one request for a Date/DayType");
                            // ok is set but the loop continues, so every clashing booking is
                            // reported before the stage returns.
                            ok = false;
                        }
                    }
                }

                // On a new date the previous day's periods are dropped before this booking's
                // period is recorded, so clashes are looked for only within a single date.
                if (abook.Date.CompareTo(currentDate) != 0)
                {
                    datePeriods.Clear();
                }

                // Clock bookings are never recorded, so they neither clash with nor block other
                // periods.
                if (abook.ShortDayType != "CM" && abook.ShortDayType != "CF")
                {
                    datePeriods.Add(abook.ShortDayType);
                }

                currentDate = abook.Date;
            }

            if (!ok)
            {
                // Second stage failure, with only clash messages added since the first check.
                returnBookEvent = bkEvent;
                returnBookEvent.Response = "Failed";
                return returnBookEvent;
            }

            // Get the specific rules as negative and minimum booking notice are IRRELEVAN in the context of absence. This is for holidays 
            // only and therefore override the three main rules.
            List<SS_Rules> holidayRules = SS_RulesRepository.Instance.GetRuleset(RuleCode);
            // From here on, the returned list replaces absBookings. Each item's State decides
            // whether it is denied below, or later saved as a record (Approved) or a request
            // (Referred).
            List<AbsenceBooking> validResults = SS_RulesRepository.Instance.ValidateBookings(holidayRules, adminRecords, absBookings, RuleCode, thisEmployee.data.EMP_ClockNumber);

            foreach (var absence in validResults)
            {
                // Each denied booking adds its reasons to its event. The loop runs to the end so
                // that all denials are reported together.
                if (absence.State == AbsenceBooking.AVRState.Denied)
                {
                    // The reasons go to the event with the booking's date and period.
                    var deniedEvent = EventOf(bkEvent, absence);
                    foreach (var reason in absence.Reasons)
                    {
                        deniedEvent.ReturnMessages.Add(reason);
                    }

                    ok = false;

                    // This can only be a holiday.
                    if (absence.ShortAbsenceType.ToString() == "H")
                    {
                        // Denied holidays are written to the refused holiday table even though the
                        // request as a whole fails.
                        UpdateRefusedHolidayTable(thisEmployee.data.EMP_ClockNumber, absence);
                    }
                }
            }

            if (!ok)
            {
                returnBookEvent = bkEvent;
                returnBookEvent.Response = "Failed";
                // Third stage failure. Refusal rows written for denied holidays are kept.
                return returnBookEvent;
            }

            // If everything is ok then keyed based upon ref/app we create the absence request/records.
            string employeeCompanyCode = thisEmployee.data.EMP_CMP_Code;
            // absences collects the records that pass the entitlement check. It is also passed to
            // CheckAbsenceRequestEntitlement, so earlier bookings in this request count toward
            // later ones.
            List<AbstractAbsence> absences = new List<AbstractAbsence>();

            try
            {
                foreach (var abook in validResults)
                {
                    // These three are reset for each booking but shared by all shift sets of that
                    // booking. This limits the entitlement check and the refusal message to once
                    // per booking where the conditions below allow.
                    bool breachedEntitlement = false;
                    bool breachedEntitlementChecked = false;
                    bool ignoreAbsence = false;

                    // A booking without a shift code (whole day, half day or clock booking)
                    // produces one record for each shift set the employee has on that date. If
                    // there are none, the booking produces nothing.
                    if (string.IsNullOrWhiteSpace(abook.ShiftCode))
                    {
                        // Shift sets are fetched for a one-day range, the booking's own date.
                        foreach (var shiftSet in ShiftSetsRepository.Instance.FromClockNumberForDates(thisEmployee.data.EMP_ClockNumber, abook.Date, abook.Date))
                        {
                            ShiftDuration shiftDuration = null;

                            AbstractAbsence arec = new AbstractAbsence()
                            {
                                AbsenceRecordType = ""
                            };

                            //
                            // AbsenceRecordType.
                            //
                            switch (abook.State)
                            {
                                // Approved becomes a record (ABR) and Referred becomes a request
                                // (ABQ). Any other state leaves the type empty, and the save loop
                                // neither writes nor displays such a record.
                                case AbsenceBooking.AVRState.Approved:
                                    arec.AbsenceRecordType = "ABR";
                                    break;

                                case AbsenceBooking.AVRState.Referred:
                                    arec.AbsenceRecordType = "ABQ";
                                    break;
                            }

                            arec.Clock_No = thisEmployee.data.EMP_ClockNumber;
                            arec.Shift_Date = abook.Date;
                            arec.Code = abook.BkCode;
                            arec.Code_2 = abook.BkSubCode;
                            arec.Notes = abook.Note;
                            arec.Type = abook.ShortAbsenceType;
                            // Start and finish dates stay null except for hour-based clock
                            // bookings, which set them below.
                            arec.Start_Date = null;
                            arec.Finish_Date = null;

                            // Handle Start and Finish Times.
                            if (abook.Start.HasValue)
                            {
                                // Times are stored as a time on 01/01/1900; for example, a Start
                                // of 09:30 becomes 01/01/1900 09:30.
                                arec.Start_Time = new DateTime(1900, 1, 1).Add(abook.Start.Value);
                            }
                            else
                            {
                                arec.Start_Time = null;
                            }

                            if (abook.Finish.HasValue)
                            {
                                arec.Finish_Time = new DateTime(1900, 1, 1).Add(abook.Finish.Value);
                            }
                            else
                            {
                                arec.Finish_Time = null;
                            }

                            arec.Request_Code = null;

                            // Each record takes the shift code of the shift set it was built for.
                            arec.WKD_Code = shiftSet.data.Shift_Code;
                            arec.Rate = thisEmployee.data.EMP_Hourly_Rate.GetValueOrDefault();
                            arec.CC_Code = thisEmployee.data.EMP_CC_Code;
                            // Every self-service record is marked authorised at both levels and
                            // attributed to SelfService, whether it is approved or referred.
                            arec.Is_Authorised1 = "Y";
                            arec.Is_Authorised2 = "Y";
                            arec.User_ID = "SelfService";

                            // Determine the period
                            bool periodAssigned = false;
                            bool hourBasedAbsence = false;
                            bool timeFlagAbsence = false;

                            string durationType = string.Empty;

                            // M and A are half days, and D (the default) is a full day. Clock
                            // bookings become period 'C', with 0.5 days for CM and 1 day for CF.
                            // durationType picks the contracted-hours column, and periodAssigned
                            // marks the three cases that use contracted hours.
                            switch (abook.ShortDayType)
                            {
                                case "M":
                                    arec.Period = 'M';
                                    arec.Days = 0.5f;
                                    durationType = "M";
                                    periodAssigned = true;
                                    break;

                                case "A":
                                    arec.Period = 'A';
                                    arec.Days = 0.5f;
                                    durationType = "A";
                                    periodAssigned = true;
                                    break;

                                case "CM":
                                    arec.Period = 'C';
                                    arec.Days = 0.5f;
                                    durationType = "M";
                                    break;

                                case "CF":
                                    arec.Period = 'C';
                                    arec.Days = 1f;
                                    durationType = "F";
                                    break;

                                default:
                                    arec.Period = 'D';
                                    arec.Days = 1f;
                                    durationType = "F";
                                    periodAssigned = true;
                                    break;
                            }

                            // Only clock bookings reach this test. A clock booking with a Time is
                            // flagged 'T' and uses that time. Without a Time it is flagged 'D' and
                            // measured from Start to Finish, which the CM/CF check guarantees are
                            // both present.
                            if (!periodAssigned)
                            {
                                if (arec.Period.Equals('C'))
                                {
                                    if (abook.Time.HasValue)
                                    {
                                        timeFlagAbsence = true;
                                    }
                                    else
                                    {
                                        hourBasedAbsence = true;
                                    }
                                }
                            }

                            // Whole and half days take their length from the shift's contracted
                            // hours for the chosen column.
                            if (periodAssigned)
                            {
                                arec.Flag = 'S';

                                // Which paid Hours will be deducted from the entitlement.
                                shiftDuration = GetAbsenceContractedHours(shiftSet.data.Shift_Code, durationType, thisEmployee);

                                // This value is replaced in both branches below. The paid test
                                // only decides whether the duration goes to Time or to
                                // Unpaid_Time, with the other set to zero minutes.
                                arec.Time = shiftDuration.Duration;

                                if (IsAbsencePaid(arec, hltrecs))
                                {
                                    arec.Time = shiftDuration.Duration;
                                    arec.Unpaid_Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                                }
                                else
                                {
                                    arec.Unpaid_Time = shiftDuration.Duration;
                                    arec.Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                                }
                            }
                            else if (hourBasedAbsence)
                            {
                                // A finish at or before the start rolls the finish date to the
                                // next day. For example, 22:00 to 02:00 gives a finish date one
                                // day later and a duration of 4 hours, and equal times give 24
                                // hours.
                                arec.Flag = 'D';
                                arec.Start_Date = arec.Shift_Date;
                                arec.Finish_Date = arec.Shift_Date;
                                arec.Start_Time = new DateTime(1900, 1, 1).Add(abook.Start.Value);
                                arec.Finish_Time = new DateTime(1900, 1, 1).Add(abook.Finish.Value);

                                if (arec.Finish_Time <= arec.Start_Time)
                                {
                                    arec.Finish_Date = arec.Finish_Date.Value.AddDays(1);
                                }

                                // Now work out the duration between the start and finish times.
                                DateTime st = arec.Start_Date.Value.Add(arec.Start_Time.Value.TimeOfDay);
                                DateTime fn = arec.Finish_Date.Value.Add(arec.Finish_Time.Value.TimeOfDay);

                                TimeSpan m = fn.Subtract(st);

                                //
                                // Which paid Hours will be deducted from the entitlement. 
                                // If the paid/unpaid absence period is null then from prev day = false (as per euro)
                                //
                                if (IsAbsencePaid(arec, hltrecs))
                                {
                                    arec.Time = m;
                                    arec.Unpaid_Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                                }
                                else
                                {
                                    arec.Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                                    arec.Unpaid_Time = m;
                                }
                            }
                            else if (timeFlagAbsence)
                            {
                                // The requested Time is used as given and is split into paid or
                                // unpaid in the same way as the other flags.
                                arec.Flag = 'T';

                                // Which paid Hours will be deducted from the entitlement.
                                if (IsAbsencePaid(arec, hltrecs))
                                {
                                    arec.Time = abook.Time.Value;
                                    arec.Unpaid_Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                                }
                                else
                                {
                                    arec.Unpaid_Time = abook.Time.Value;
                                    arec.Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                                }
                            }

                            // Only chedk Breech Entitlements if it is a duration or there is one absence type.
                            if ((abook.BkValue != "") || (!breachedEntitlementChecked))
                            {
                                // When BkValue is non-empty, every shift set of the booking is
                                // checked. Otherwise only the first shift set is checked, and
                                // later ones reuse its result.
                                breachedEntitlement = CheckAbsenceRequestEntitlement(adminRecords, arec, thisEmployee, absences);
                                breachedEntitlementChecked = true;

                                // For holiday bookings the company's holiday types are reloaded
                                // and matched by name against BkValue. An unpaid match zeroes the
                                // rate whatever the entitlement result was.
                                if (abook.AbsenceType == AbsenceBooking.AType.Holiday)
                                {
                                    // For euro holidays need to always amend days regardless of whether paid or unpaid.
                                    foreach (var holType in HolidayTypesRepository.Instance.FromCompanyCode(employeeCompanyCode))
                                    {
                                        if (holType.data.HLT_Name == abook.BkValue)
                                        {
                                            if (holType.data.HLT_Paid != 'Y')
                                            {
                                                arec.Rate = 0.0M;
                                            }
                                        }
                                    }
                                }
                            }

                            // A true result keeps the record, despite the flag's name, with the
                            // booking's reasons joined as its daily notes. A false result refuses
                            // it.
                            if (breachedEntitlement)
                            {
                                // Set this before adding it.
                                arec.DailyNotes = string.Join(", ", abook.Reasons);
                                absences.Add(arec);
                            }
                            else
                            {
                                // ignoreAbsence lets only the first failing shift set of a booking
                                // write a refusal and add a message. Later shift sets of the same
                                // booking add nothing.
                                if (!ignoreAbsence)
                                {
                                    if (arec.Type == "H")
                                    {
                                        arec.Notes = "Employee Entitlement Reached.";
                                        // Refused holidays go to the refused holiday table,
                                        // converted through the request form and carrying the note
                                        // set just above.
                                        Refused_HolidayRepository.Instance.WriteRefusalRecordFromABQ(AbstractAbsenceRepository.Instance.ConvertToAbsenteeRequest(arec), 1);
                                    }

                                    EventOf(bkEvent, abook).ReturnMessages.Add("Employee Entitlement Reached.");
                                    ignoreAbsence = true;
                                    ok = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A booking tied to a selected shift produces exactly one record with that
                        // shift's code, always a full day flagged 'S'.
                        ShiftDuration shiftDuration = null;

                        AbstractAbsence arec = new AbstractAbsence()
                        {
                            AbsenceRecordType = ""
                        };

                        // AbsenceRecordType.
                        switch (abook.State)
                        {
                            case AbsenceBooking.AVRState.Approved:
                                arec.AbsenceRecordType = "ABR";
                                break;

                            case AbsenceBooking.AVRState.Referred:
                                arec.AbsenceRecordType = "ABQ";
                                break;
                        }

                        arec.Clock_No = thisEmployee.data.EMP_ClockNumber;
                        arec.Shift_Date = abook.Date;
                        arec.Code = abook.BkCode;
                        arec.Code_2 = abook.BkSubCode;
                        arec.Notes = abook.Note;
                        arec.Type = abook.ShortAbsenceType;
                        arec.Start_Date = null;
                        arec.Finish_Date = null;
                        arec.Start_Time = null;
                        arec.Finish_Time = null;
                        arec.Request_Code = null;
                        arec.WKD_Code = abook.ShiftCode;
                        arec.Rate = thisEmployee.data.EMP_Hourly_Rate.GetValueOrDefault();

                        // The cost centre is copied only when the company has a non-empty
                        // DefaultCConHSABookings setting; an empty setting leaves it blank.
                        if (Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(thisEmployee.data.EMP_CMP_Code, ADMINSettingEnabled.DefaultCConHSABookings) == "")
                        {
                            arec.CC_Code = "";
                        }
                        else
                        {
                            arec.CC_Code = thisEmployee.data.EMP_CC_Code;
                        }

                        arec.Is_Authorised1 = "Y";
                        arec.Is_Authorised2 = "Y";
                        arec.User_ID = "SelfService";

                        // Determine the period
                        arec.Period = 'D';
                        arec.Days = 1f;
                        arec.Flag = 'S';

                        // Contracted hours are taken for a full day of the booking's shift. The
                        // assignment of abook.Time is replaced in both branches below, so the
                        // stored time comes from contracted hours, not from the shift length
                        // worked out earlier.
                        shiftDuration = GetAbsenceContractedHours(abook.ShiftCode, "F", thisEmployee);
                        arec.Time = abook.Time.Value;

                        if (IsAbsencePaid(arec, hltrecs))
                        {
                            arec.Time = shiftDuration.Duration;
                            arec.Unpaid_Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                        }
                        else
                        {
                            arec.Unpaid_Time = shiftDuration.Duration;
                            arec.Time = AbstractAbsenceRepository.Instance.SetTotalMinutes(0);
                        }

                        // Only chedk Breech Entitlements if it is a duration or there is one absence type.
                        if ((abook.BkValue != "") || (!breachedEntitlementChecked))
                        {
                            // Applies the same entitlement check, holiday rate rule and refusal
                            // handling as the shift-set branch above, here to a single record.
                            breachedEntitlement = CheckAbsenceRequestEntitlement(adminRecords, arec, thisEmployee, absences);
                            breachedEntitlementChecked = true;

                            if (abook.AbsenceType == AbsenceBooking.AType.Holiday)
                            {
                                // For euro holidays need to always amend days regardless of whether paid or unpaid.
                                foreach (var holType in HolidayTypesRepository.Instance.FromCompanyCode(employeeCompanyCode))
                                {
                                    if (holType.data.HLT_Name == abook.BkValue)
                                    {
                                        if (holType.data.HLT_Paid != 'Y')
                                        {
                                            arec.Rate = 0.0M;
                                        }
                                    }
                                }
                            }
                        }

                        if(breachedEntitlement)
                        {
                            // Set this before adding it.
                            arec.DailyNotes = string.Join(", ", abook.Reasons);
                            absences.Add(arec);
                        }
                        else
                        {
                            if (!ignoreAbsence)
                            {
                                if (arec.Type == "H")
                                {
                                    arec.Notes = "Employee Entitlement Reached.";
                                    Refused_HolidayRepository.Instance.WriteRefusalRecordFromABQ(AbstractAbsenceRepository.Instance.ConvertToAbsenteeRequest(arec), 1);
                                }

                                EventOf(bkEvent, abook).ReturnMessages.Add("Employee Entitlement Reached.");
                                ignoreAbsence = true;
                                ok = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while building records returns before any absence is saved, though
                // refusal rows already written stay.
                WELROBEXLog.Exception("Process requested absence failed 2", "Failure", ex);
                returnBookEvent = bkEvent;
                returnBookEvent.Response = "Failed - " + ex.Message;
                return returnBookEvent;
            }

            // Saving happens only when every booking passed the entitlement check. A single
            // refusal fails the whole request, and none of the built records is written.
            if (ok)
            {
                try
                {
                    List<AbsenteeRequest> refrecords = new List<AbsenteeRequest>();

                    // DisplayList is rebuilt from scratch, with one calendar entry for each change
                    // of saved date.
                    bkEvent.DisplayList = new List<iTimeBusinessLayer.Business.SelfService.Calendar.CalendarDisplay>();

                    // These hold the last values seen, so the shift-set check and the display
                    // fetch run once per run of consecutive records sharing a date.
                    DateTime LastShiftDate = DateTime.MinValue;
                    int currentClockNumber = 0;
                    DateTime currentShiftDate = DateTime.MinValue;

                    foreach (var arec in absences)
                    {
                        // Records with an empty type are not written and do not trigger the
                        // shift-set updates.
                        if (arec.AbsenceRecordType == "ABQ" || arec.AbsenceRecordType == "ABR")
                        {
                            // Check shift sets for the current arec
                            if (arec.Clock_No != currentClockNumber || arec.Shift_Date != currentShiftDate)
                            {
                                // The shift-set check runs whenever the clock number or date
                                // differs from the previous record. The slot status update below
                                // runs for every record.
                                ModShiftSet.Instance.CheckEmployeeShiftSet(arec.Clock_No, employeeCompanyCode, arec.Shift_Date, true);

                                currentClockNumber = arec.Clock_No;
                                currentShiftDate = arec.Shift_Date;
                            }

                            // GetAbsenceType turns the short type into its long name; an unknown
                            // type passes an empty string.
                            ModShiftSet.Instance.CheckSlotRecordStatus(arec.Clock_No, arec.Shift_Date, arec.WKD_Code, GetAbsenceType(arec.Type), 0, "SelfService");
                        }

                        // If there is an ABQ already like it then do not try and insert it here.
                        if (arec.AbsenceRecordType == "ABQ" && !AbsenteeRequestRepository.Instance.CheckAbsenteeRequestAlreadyExist(thisEmployee.data.EMP_ClockNumber, arec.Shift_Date, arec.Period, true, arec.WKD_Code))
                        {
                            // The existence check above skips a request already stored for this
                            // date, period and shift code, so repeating the call does not store it
                            // twice.
                            AbsenteeRequest aReq = AbstractAbsenceRepository.Instance.ConvertToAbsenteeRequest(arec);
                            // The note is built from the full daily note before it is cut. For
                            // example, a 150-character reason is stored as its first 100
                            // characters but appears whole in the daily notes entry.
                            string noteEntered = "Needs Approval due to: " + aReq.data.DailyNote;
                            if (aReq.data.DailyNote?.Length > 100)
                            {
                                aReq.data.DailyNote = aReq.data.DailyNote.Substring(0, 100);
                            }

                            // A whole-day clock request (CF, 1 day) is stored with period 'X'; a
                            // half-day clock request keeps 'C'.
                            if (aReq.data.ABQ_Period.Equals('C'))
                            {
                                if (aReq.data.ABQ_Days == 1)
                                {
                                    aReq.data.ABQ_Period = 'X';
                                }
                            }

                            aReq.SaveRecord();
                            // The daily notes entry is linked to the saved request's id with the
                            // type REQ.
                            Daily_NotesRepository.Instance.CreateDailyNotes(arec.Clock_No, arec.Shift_Date, arec.WKD_Code, "REQ", arec.Type, aReq.data.ABQ_Id, "Self Service", noteEntered);

                            // Only requests that got a positive id after saving are included in
                            // the referral message.
                            if (aReq.data.ABQ_Id > 0)
                            {
                                refrecords.Add(aReq);
                            }
                        }

                        if (arec.AbsenceRecordType == "ABR" && !AbsenteeRecordsRepository.Instance.CheckAbsenteeRecordAlreadyExist(thisEmployee.data.EMP_ClockNumber, arec.Shift_Date, arec.Period, true, arec.WKD_Code))
                        {
                            // Approved bookings are saved as records unless one already exists for
                            // this date, period and shift code.
                            AbstractAbsenceRepository.Instance.ConvertToAbsenteeRecord(arec).SaveRecord();
                        }

                        if (arec.AbsenceRecordType != "" && (arec.Shift_Date != LastShiftDate))
                        {
                            DisplayRequest request = iTimeBusinessLayer.Business.SelfService.Calendar.DisplayCalendarRequests.Instance.DisplayCalendarRequest(new DisplayRequest(thisEmployee.data.EMP_ClockNumber, arec.Shift_Date, arec.Shift_Date));
                            // Only the first entry of the returned DisplayList is kept for each
                            // date.
                            bkEvent.DisplayList.Add(request.DisplayList[0]);
                            LastShiftDate = arec.Shift_Date;
                        }
                    }

                    // If there are any required approval absences in the list then generate a message.
                    if (refrecords.Count > 0)
                    {
                        // A message is generated only when at least one request needs approval. An
                        // exception from it is caught below and turns the response into a failure,
                        // even though the records are already saved.
                        CreateMessage(thisEmployee, refrecords, hltrecs, abprecs, abtrecs, skprecs, sktrecs, subabprecs, subabtrecs, subskprecs, subsktrecs);
                    }
                }
                catch (Exception ex)
                {
                    WELROBEXLog.Exception("Process requested absence failed 3", "Failure", ex);
                    // An exception here can arrive after some records have been saved; the
                    // response still reports failure.
                    returnBookEvent = bkEvent;
                    returnBookEvent.Response = "Failed - " + ex.Message;
                    return returnBookEvent;
                }
            }
            else
            {
                returnBookEvent = bkEvent;
                returnBookEvent.Response = "Failed";
                return returnBookEvent;
            }

            returnBookEvent = bkEvent;
            // On success Response is left as supplied, and the combined entitlement summary is
            // attached, worked out for the date of the first event only.
            returnBookEvent.Hsa = HsaSummaryRepository.Instance.CombineHSAEntitlements(HsaSummaryRepository.Instance.GetSummaryRecordsForCalendar(thisEmployee, adminRecords, returnBookEvent.Events[0].Date, RuleCode, holidayRules));
            return returnBookEvent;
        }

        /// <summary>
        /// Used to convert the Short Absence Type into the Long version.
        /// </summary>
        /// <param name="absenceKey">The key value for absences.</param>
        /// <returns>The long description of the absence type.</returns>
        public string GetAbsenceType(string absenceKey)
        {
            // Keys are trimmed and upper-cased, so " sp " maps to Sick(Paid); any other key
            // returns an empty string.
            switch (absenceKey.Trim().ToUpper())
            {
                case "H":
                    return "Holiday";

                case "SP":
                    return "Sick(Paid)";

                case "S":
                    return "Sick(Unpaid)";

                case "AP":
                    return "Absence(Paid)";

                case "A":
                    return "Absence(Unpaid)";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the full absence description.
        /// e.g. Holidays (Paid)
        /// </summary>
        /// <param name="empCompCode">The employee's current company code.</param>
        /// <param name="type">The type of absence. 'H', 'A', 'S'</param>
        /// <param name="code">The specific absence type.</param>
        /// <param name="code2">The sub absence type.</param>
        /// <param name="description">The resulting description.</param>
        /// <returns>True or False for a successfull outcome.</returns>
        public bool DeriveFullAbsenceDescription(
            string empCompCode,
            string type,
            int code,
            int code2,
            List<HolidayTypes> _hltrecs,
            List<AbsencePaid> _abprecs,
            List<AbsenceTypes> _abtrecs,
            List<SickPaid> _skprecs,
            List<SickTypes> _sktrecs,
            List<SubAbsencePaid> _subabprecs,
            List<SubAbsenceTypes> _subabtrecs,
            List<SubSickPaid> _subskprecs,
            List<SubSickTypes> _subsktrecs,
            out string description)
        {
            // This default is what comes back, with false, when nothing matches.
            description = "unknown absence type";
            bool ret = false;

            // The type is trimmed and upper-cased. Any type outside H, A, AP, S and SP keeps the
            // default and returns false.
            switch (type.Trim().ToUpper())
            {
                case "H":
                    // A null list is loaded from the repository for this call only, because the
                    // parameter is a local copy of the caller's reference. Holiday lookups ignore
                    // code2.
                    if (_hltrecs == null)
                    {
                        _hltrecs = HolidayTypesRepository.Instance.FromCompanyCode(empCompCode);
                    }

                    if (_hltrecs != null)
                    {
                        var h = _hltrecs.Find(r => r.data.HLT_Code == code);

                        if (h != null)
                        {
                            if (h.data.HLT_Name != null)
                            {
                                description = h.data.HLT_Name;
                                ret = true;
                            }
                        }
                    }

                    break;

                case "A":
                    if (_abtrecs == null)
                    {
                        _abtrecs = AbsenceTypesRepository.Instance.FromCompanyCode(empCompCode);
                    }

                    if (_abtrecs != null)
                    {
                        var h = _abtrecs.Find(r => r.data.ABT_Code == code);

                        if (h != null)
                        {
                            if (h.data.ABT_Name != null)
                            {
                                description = h.data.ABT_Name;
                                ret = true;
                            }
                        }

                        // A non-zero code2 looks up the sub type and, when it is found with a
                        // name, replaces the main name. The result is true if either lookup found
                        // a name, so with main code 0 a matching sub code alone gives true.
                        if (code2 != 0)
                        {
                            // Sub lists are never loaded when null; a null sub list leaves the
                            // main result as it is.
                            if (_subabtrecs != null)
                            {
                                var c = _subabtrecs.Find(r => r.data.SAT_Code == code2);

                                if (c != null)
                                {
                                    if (c.data.SAT_Name != null)
                                    {
                                        description = c.data.SAT_Name;
                                        ret = true;
                                    }
                                }
                            }
                        }
                    }

                    break;

                case "AP":
                    if (_abprecs == null)
                    {
                        _abprecs = AbsencePaidRepository.Instance.FromCompanyCode(empCompCode);
                    }

                    if (_abprecs != null)
                    {
                        var h = _abprecs.Find(r => r.data.ABP_Code == code);

                        if (h != null)
                        {
                            if (h.data.ABP_Name != null)
                            {
                                description = h.data.ABP_Name;
                                ret = true;
                            }
                        }

                        if (code2 != 0)
                        {
                            if (_subabprecs != null)
                            {
                                var c = _subabprecs.Find(r => r.data.SAP_Code == code2);

                                if (c != null)
                                {
                                    if (c.data.SAP_Name != null)
                                    {
                                        description = c.data.SAP_Name;
                                        ret = true;
                                    }
                                }
                            }
                        }
                    }

                    break;

                case "S":
                    if (_sktrecs == null)
                    {
                        _sktrecs = SickTypesRepository.Instance.FromCompanyCode(empCompCode);
                    }

                    if (_sktrecs != null)
                    {
                        var h = _sktrecs.Find(r => r.data.SKT_Code == code);

                        if (h != null)
                        {
                            if (h.data.SKT_Name != null)
                            {
                                description = h.data.SKT_Name;
                                ret = true;
                            }
                        }

                        if (code2 != 0)
                        {
                            if (_subsktrecs != null)
                            {
                                var c = _subsktrecs.Find(r => r.data.SST_Code == code2);

                                if (c != null)
                                {
                                    if (c.data.SST_Name != null)
                                    {
                                        description = c.data.SST_Name;
                                        ret = true;
                                    }
                                }
                            }
                        }
                    }

                    break;

                case "SP":
                    if (_skprecs == null)
                    {
                        _skprecs = SickPaidRepository.Instance.FromCompanyCode(empCompCode);
                    }

                    if (_skprecs != null)
                    {
                        var h = _skprecs.Find(r => r.data.SKP_Code == code);

                        if (h != null)
                        {
                            if (h.data.SKP_Name != null)
                            {
                                description = h.data.SKP_Name;
                                ret = true;
                            }
                        }

                        if (code2 != 0)
                        {
                            if (_subskprecs != null)
                            {
                                var c = _subskprecs.Find(r => r.data.SSP_Code == code2);

                                if (c != null)
                                {
                                    if (c.data.SSP_Name != null)
                                    {
                                        description = c.data.SSP_Name;
                                        ret = true;
                                    }
                                }
                            }
                        }
                    }

                    break;
            }

            // Remove trailing spaces.
            description = description.Trim();

            return ret;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// This method is the same as Processedits.PrevDayIsPaid.
        /// It is used to determine whether the absence is a holiday and whether it is a paid holiday or not.
        /// </summary>
        /// <param name="currentRecord">The Abstract Absence record to be checked.</param>
        /// <param name="_hltrecs">A previously loaded list of Holiday Types from the current company.</param>
        /// <returns>True for paid absence. False for non-paid.</returns>
        private bool IsAbsencePaid(AbstractAbsence currentRecord, List<HolidayTypes> _hltrecs)
        {
            bool ret = false;

            // Holidays are paid only when the holiday type matching the record's code has HLT_Paid
            // 'Y'. AP and SP are always paid, and A, S and any other type count as unpaid. The
            // type is upper-cased here but not trimmed.
            switch (currentRecord.Type.ToUpper())
            {
                case "H":
                    // A null list, or a code with no matching holiday type, counts as unpaid.
                    if (_hltrecs != null)
                    {
                        HolidayTypes hol = _hltrecs.Find(x => x.data.HLT_Code == currentRecord.Code);

                        if (hol != null)
                        {
                            if (hol.data.HLT_Paid == 'Y')
                            {
                                ret = true;
                            }
                        }
                    }

                    break;

                case "AP":
                case "SP":
                    ret = true;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// This method is taken from Processedits.ShiftDuration. I have pulled only the needed parts out and sent it back as a ShiftDuration object.
        /// It is used to get the contracted hours of a certain day.
        ///
        /// </summary>
        /// <param name="wkdCode">The shift code for the holiday.</param>
        /// <param name="durationType">Whether full day, half day am or half day pm.</param>
        /// <param name="employee">The current employee.</param>
        /// <returns>The shift duration record.</returns>
        private ShiftDuration GetAbsenceContractedHours(string wkdCode, string durationType, Employees employee)
        {
            // A missing working day returns this object untouched, with ShiftDuration's own
            // default values.
            ShiftDuration shiftDuration = new ShiftDuration();

            WorkingDays foundWorkingDays = WorkingDaysRepository.Instance.GetWorkingDayByCode(wkdCode);

            if (foundWorkingDays == null)
            {
                return shiftDuration;
            }

            // WKD_HOL_Contracted picks the source of hours. 'E' takes the employee's own holiday
            // hours, 'Y' splits the shift's contracted hours, and any other value, including null,
            // uses the shift's holiday hours columns.
            switch ((foundWorkingDays.data.WKD_HOL_Contracted == null ? ' ' : foundWorkingDays.data.WKD_HOL_Contracted).Value.ToString().ToUpper())
            {
                case "E":
                    switch (durationType)
                    {
                        case "M":
                            // Null DateTime fields become DateTime.MinValue, whose time of day is
                            // zero, so a missing field gives a zero duration or a midnight time.
                            shiftDuration.Duration = (employee.data.EMP_HolidayHours_AM == null ? DateTime.MinValue : employee.data.EMP_HolidayHours_AM).Value.TimeOfDay;
                            shiftDuration.StartTime = (foundWorkingDays.data.WKD_Start == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Start).Value;
                            shiftDuration.FinishTime = shiftDuration.StartTime.Add(shiftDuration.Duration);
                            break;

                        case "A":
                            // Afternoon halves are anchored to the shift finish and counted
                            // backwards: a 17:00 finish with 3:30 of hours gives a 13:30 start.
                            shiftDuration.Duration = (employee.data.EMP_HolidayHours_PM == null ? DateTime.MinValue : employee.data.EMP_HolidayHours_PM).Value.TimeOfDay;
                            shiftDuration.FinishTime = (foundWorkingDays.data.WKD_Finish == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Finish).Value;
                            shiftDuration.StartTime = shiftDuration.FinishTime.Subtract(shiftDuration.Duration);
                            break;

                        default:
                            shiftDuration.Duration = (employee.data.EMP_HolidayHours_Total == null ? DateTime.MinValue : employee.data.EMP_HolidayHours_Total).Value.TimeOfDay;
                            shiftDuration.StartTime = (foundWorkingDays.data.WKD_Start == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Start).Value;
                            shiftDuration.FinishTime = shiftDuration.StartTime.Add(shiftDuration.Duration);
                            break;
                    }

                    break;

                case "Y":
                    TimeSpan duration = (foundWorkingDays.data.WKD_Contracted_Hours == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Contracted_Hours).Value.TimeOfDay;
                    // Half of the contracted hours, by ticks. For example, 7:30 contracted gives
                    // 3:45, so with a 09:00 start the morning runs 09:00 to 12:45 and the
                    // afternoon runs from 12:45 to the shift's finish.
                    TimeSpan dutDurationHalf = new TimeSpan(duration.Ticks / 2);

                    switch (durationType)
                    {
                        case "M":
                            shiftDuration.Duration = dutDurationHalf;
                            shiftDuration.StartTime = (foundWorkingDays.data.WKD_Start == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Start).Value;
                            shiftDuration.FinishTime = shiftDuration.StartTime.Add(dutDurationHalf);
                            break;

                        case "A":
                            shiftDuration.Duration = dutDurationHalf;
                            shiftDuration.StartTime = (foundWorkingDays.data.WKD_Start == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Start).Value.Add(dutDurationHalf);
                            shiftDuration.FinishTime = (foundWorkingDays.data.WKD_Finish == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Finish).Value;
                            break;

                        default:
                            // A full day here uses the shift's own start and finish rather than
                            // adding the duration to the start.
                            shiftDuration.Duration = duration;
                            shiftDuration.StartTime = (foundWorkingDays.data.WKD_Start == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Start).Value;
                            shiftDuration.FinishTime = (foundWorkingDays.data.WKD_Finish == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Finish).Value;
                            break;
                    }

                    break;

                default:
                    switch (durationType)
                    {
                        case "M":
                            shiftDuration.Duration = (foundWorkingDays.data.WKD_HOL_AM == null ? DateTime.MinValue : foundWorkingDays.data.WKD_HOL_AM).Value.TimeOfDay;
                            shiftDuration.StartTime = (foundWorkingDays.data.WKD_Start == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Start).Value;
                            shiftDuration.FinishTime = shiftDuration.StartTime.Add(shiftDuration.Duration);
                            break;

                        case "A":
                            shiftDuration.Duration = (foundWorkingDays.data.WKD_HOL_PM == null ? DateTime.MinValue : foundWorkingDays.data.WKD_HOL_PM).Value.TimeOfDay;
                            shiftDuration.FinishTime = (foundWorkingDays.data.WKD_Finish == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Finish).Value;
                            shiftDuration.StartTime = shiftDuration.FinishTime.Subtract(shiftDuration.Duration);
                            break;

                        default:
                            shiftDuration.Duration = (foundWorkingDays.data.WKD_HOL_Total == null ? DateTime.MinValue : foundWorkingDays.data.WKD_HOL_Total).Value.TimeOfDay;
                            shiftDuration.StartTime = (foundWorkingDays.data.WKD_Start == null ? DateTime.MinValue : foundWorkingDays.data.WKD_Start).Value;
                            shiftDuration.FinishTime = shiftDuration.StartTime.Add(shiftDuration.Duration);
                            break;
                    }

                    break;
            }

            // Work out the 'over-night' flag
            if (shiftDuration.FinishTime <= shiftDuration.StartTime)
            {
                // Overnight is set when the finish is not after the start, such as a 22:00 start
                // and 06:00 finish on the same date, or when the finish has moved onto a later
                // date.
                shiftDuration.Overnight = true;
            }
            else if (shiftDuration.FinishTime.Date > shiftDuration.StartTime.Date)
            {
                shiftDuration.Overnight = true;
            }

            return shiftDuration;
        }

        /// <summary>
        /// Check the Absence Request Entitlement
        /// </summary>
        /// <param name="adminRecords">A previously loaded admin_company list of records.</param>
        /// <param name="request">The absence entity.</param>
        /// <param name="employee">The employee entity.</param>
        /// <param name="abstractAbsences">The CURRENT list of absences (could be from other shifts).</param>
        /// <returns>True if OK or False for not.</returns>
        private bool CheckAbsenceRequestEntitlement(List<Admin_Company> adminRecords, AbstractAbsence request, Employees employee, List<AbstractAbsence> abstractAbsences)
        {
            // Days and time start from the request itself, with unpaid time included. Days is
            // converted from float through its string form, so 0.5 becomes 0.5m.
            decimal days = decimal.Parse(request.Days.ToString());
            TimeSpan time = request.TimePlusUnpaid_Time;

            /*
             * Need to include also unpaid time as well.
             */
            if (abstractAbsences != null && abstractAbsences.Count > 0)
            {
                foreach (var abstractAbsence in abstractAbsences)
                {
                    // Only absences for the same clock number are added. The summary is worked out
                    // from the request, not from the listed absence, so every pass gets the same
                    // GridID.
                    if (abstractAbsence.Clock_No == employee.data.EMP_ClockNumber)
                    {
                        HsaSummary hsaSummary = null;

                        hsaSummary = GetAbsenceEntitlements(adminRecords, request, employee);

                        // A null summary adds nothing for that absence.
                        if (hsaSummary != null)
                        {
                            // if the abstractAbsence is a request for the same type as the current request then include the days
                            if (hsaSummary.GridID == 0 && abstractAbsence.Type == request.Type)
                            {
                                // With GridID 0, every same-type absence counts; otherwise the
                                // code must match as well. For example, a 0.5 day H request with
                                // code 2, plus listed 1 day H code 2 and 1 day H code 3, gives 2.5
                                // days when GridID is 0 and 1.5 when it is not.
                                days += decimal.Parse(abstractAbsence.Days.ToString());
                                time += abstractAbsence.TimePlusUnpaid_Time;
                            }

                            // if the abstractAbsence is a request for the same type  and same code as the current request then include the days
                            if (hsaSummary.GridID != 0 && abstractAbsence.Type == request.Type && abstractAbsence.Code == request.Code)
                            {
                                days += decimal.Parse(abstractAbsence.Days.ToString());
                                time += abstractAbsence.TimePlusUnpaid_Time;
                            }
                        }
                    }
                }
            }

            // The final verdict comes from the entitlement checker; ProcessRequestedAbsence keeps
            // the record when this returns true.
            return EmployeeEntitlementCheck.Instance.CheckAbsenceRequestEntitlements(adminRecords, days, time, employee, request, true);
        }

        /// <summary>
        /// Gets the current employee entitlements based upon the request being passed in.
        /// Whether that is an absence request or a creation of an RSA entry.
        /// </summary>
        /// <param name="adminRecords">A previously loaded admin_company list of records.</param>
        /// <param name="request">The abstract absence request (could be an RSA Request as well).</param>
        /// <param name="employee">The employee object.</param>
        /// <returns>Null or The HSA summary.</returns>
        private HsaSummary GetAbsenceEntitlements(List<Admin_Company> adminRecords, AbstractAbsence request, Employees employee)
        {
            EmployeeEntitlementCalc empEnt = new EmployeeEntitlementCalc();

            empEnt.ShowHoursMinutesFlagInType = true;
            // Entitlements are calculated from the join date (DateTime.MinValue when unset) up to
            // the request's shift date, and then the summary matching this request is picked out.
            empEnt.Calculate(adminRecords, employee, employee.data.EMP_Join_Date.GetValueOrDefault(), request.Shift_Date);

            return empEnt.GetSummaryFromRequest(employee, request);
        }

        /// <summary>
        /// Create the email referral request and place it into the Self Service table.
        /// </summary>
        /// <param name="emp">A previously loaded employee object.</param>
        /// <param name="requests">A list of absence requests.</param>
        /// <param name="_hltrecs">Holiday Types.</param>
        /// <param name="_abprecs">Absence Paid.</param>
        /// <param name="_abtrecs">Absence Types.</param>
        /// <param name="_skprecs">Sick Paid.</param>
        /// <param name="_sktrecs">Sick Types.</param>
        /// <param name="_subabprecs">Sub Absence Paid.</param>
        /// <param name="_subabtrecs">Sub Absence Types.</param>
        /// <param name="_subskprecs">Sub Sick Paid.</param>
        /// <param name="_subsktrecs">Sub Sick Types.</param>
        private void CreateMessage(
            Employees emp,
            List<AbsenteeRequest> requests,
            List<HolidayTypes> _hltrecs,
            List<AbsencePaid> _abprecs,
            List<AbsenceTypes> _abtrecs,
            List<SickPaid> _skprecs,
            List<SickTypes> _sktrecs,
            List<SubAbsencePaid> _subabprecs,
            List<SubAbsenceTypes> _subabtrecs,
            List<SubSickPaid> _subskprecs,
            List<SubSickTypes> _subsktrecs)
        {
            MessageGenerator emailGenerator = new MessageGenerator(emp);

            // The generator is given the same lookup lists that ProcessRequestedAbsence loaded for
            // the employee's company.
            emailGenerator.SetHolidayTypes(_hltrecs);
            emailGenerator.SetAbsencePaid(_abprecs);
            emailGenerator.SetAbsenceTypes(_abtrecs);
            emailGenerator.SetSickPaid(_skprecs);
            emailGenerator.SetSickTypes(_sktrecs);
            emailGenerator.SetSubAbsencePaid(_subabprecs);
            emailGenerator.SetSubAbsenceTypes(_subabtrecs);
            emailGenerator.SetSubSickPaid(_subskprecs);
            emailGenerator.SetSubSickTypes(_subsktrecs);

            // Two log-on URLs are read: the hosted one goes into the referral message and the
            // other into the employee's holiday message.
            string selfServeusr = DBXConfigRepository.Instance.GetLogOnUrl(DBXLicenceType.SelfServiceLoginURL);
            string selfServeHostedusr = DBXConfigRepository.Instance.GetLogOnUrl(DBXLicenceType.SelfService_iTimeHostedLoginURL);

            // We know that there is at least one in the list that requires entitlement based approval so we need to generate a message.
            bool emailGenerated = emailGenerator.GenerateAbsenteeRequest(requests, selfServeHostedusr);

            // A failure to generate throws. ProcessRequestedAbsence catches it and returns "Failed
            // - " with this text, after the requests have already been saved.
            if (emailGenerated)
            {
                SS_Message record = new SS_Message(
                    emp.data.EMP_ClockNumber,
                    null,
                    emailGenerator.Subject,
                    emailGenerator.Body);

                record.CreateAsEmail();
            }
            else
            {
                // Return back a warning that an email could not be generated, but still return back ok status.
                throw new Exception("Unable to generate referral message. Your absence request(s) have still been processed.");
            }

            // Only the first request's type is checked. A holiday first request sends a second
            // message to the employee, reusing the same generator, whose Subject and Body are read
            // after the new generation.
            if (requests[0].data.ABQ_Type == "H")
            {
                if (emailGenerator.GenerateAbsenteeRequestForEmp(requests, selfServeusr))
                {
                    SS_Message record = new SS_Message(
                        null,
                        emp.data.EMP_ClockNumber, // will be clock number for employees emails
                        emailGenerator.Subject,
                        emailGenerator.Body);

                    record.CreateAsEmail();
                }
                else
                {
                    // Return back a warning that an email could not be generated, but still return back ok status.
                    throw new Exception("Unable to generate referral message. Your absence request(s) have still been processed.");
                }
            }
        }

        /// <summary>
        /// The event a booking came from: the one with the booking's date and period.
        /// </summary>
        private static EventRequest EventOf(BookingEvent bkEvent, AbsenceBooking abook)
        {
            // Matches on date and period. Shift-coded bookings carry period "X", so they match the
            // event they came from. When several events share a date and period, the first one
            // receives the messages; First throws if no event matches.
            return bkEvent.Events.First(e => e.Date == abook.Date && e.SelectedPeriod == abook.ShortDayType);
        }

        /// <summary>
        /// This method needs to be in a class that has the required tables.
        /// </summary>
        /// <param name="ClockNo">The employee's clock number.</param>
        /// <param name="abook">The refused absence booking.</param>
        private void UpdateRefusedHolidayTable(int ClockNo, AbsenceBooking abook)
        {
            AbstractAbsence abn = new AbstractAbsence();

            // Parsing "01/01/1900" gives the same date whether the culture reads the day or the
            // month first.
            abn.Start_Time = Convert.ToDateTime("01/01/1900");
            abn.Finish_Time = Convert.ToDateTime("01/01/1900");
            abn.Clock_No = ClockNo;
            abn.Shift_Date = abook.Date;
            abn.Start_Date = abook.Date;
            abn.Finish_Date = abook.Date;
            abn.Code = abook.BkCode;
            abn.Code_2 = abook.BkSubCode;
            abn.User_ID = "SelfService";
            abn.Type = abook.ShortAbsenceType;
            // A missing Time is stored as TimeSpan.MinValue.
            abn.Time = (abook.Time != null) ? abook.Time.Value : TimeSpan.MinValue;

            // Uses the same period and day mapping as the record builder in
            // ProcessRequestedAbsence.
            switch (abook.ShortDayType)
            {
                case "M":
                    abn.Period = 'M';
                    abn.Days = 0.5f;
                    break;

                case "A":
                    abn.Period = 'A';
                    abn.Days = 0.5f;
                    break;

                case "CM":
                    abn.Period = 'C';
                    abn.Days = 0.5f;
                    break;

                case "CF":
                    abn.Period = 'C';
                    abn.Days = 1f;
                    break;

                default:
                    abn.Period = 'D';
                    abn.Days = 1f;
                    break;
            }

            foreach (string reason in abook.Reasons)
            {
                // Each reason is appended after " & ", so with Notes starting null or empty,
                // reasons "a" and "b" give " & a & b".
                abn.Notes = abn.Notes + " & " + reason;
            }

            // Written through the request form with the same second argument as the entitlement
            // refusals.
            Refused_HolidayRepository.Instance.WriteRefusalRecordFromABQ(AbstractAbsenceRepository.Instance.ConvertToAbsenteeRequest(abn), 1);
        }

        #endregion Private Methods
    }
}
