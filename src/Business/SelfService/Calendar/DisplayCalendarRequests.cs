/*
 * Builds the self-service calendar for one employee over a date range. DisplayCalendarRequest
 * fills a DisplayRequest in several steps. It resolves the employee and their ruleset, then sets
 * which request types are enabled from the blackout data. It then loads calendar view rows,
 * absence requests, absence records, rota shifts, daily records and early-clocking exceptions once
 * for the whole range, and turns each calendar view row into a CalendarDisplay with text, colour,
 * half-day markers and flags. DeriveFullHolidayType, GetHolidayTypeDetail and ConvertMSAccesstoHex
 * format the text and colours for those rows, and failures are reported in Response rather than
 * thrown.
 */
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Data.SelfService.Absences;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Absences;
using iTimeBusinessLayer.Repository.SelfService.Calendar;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using System;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService.Calendar
{
    //Singleton from http://www.dotnetperls.com/singleton
    public sealed class DisplayCalendarRequests
    {
        //Dcl of Singleton object and sync object
        private static volatile DisplayCalendarRequests instance;
        /// <summary>
        /// Lock object for the Instance getter, used so that two threads cannot both create an
        /// instance.
        /// </summary>
        private static object syncRoot = new Object();

        ///Constructure of Singleton
        private DisplayCalendarRequests() { }

        ///Method to return singleton instance
        public static DisplayCalendarRequests Instance
        {
            // Double-checked locking: the outer null test skips the lock once the instance exists,
            // and the inner test stops a thread that waited on the lock from creating a second
            // instance. The field is volatile so a thread reading it outside the lock sees the
            // fully assigned reference.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DisplayCalendarRequests();
                    }
                }

                return instance;
            }
        }
        /// <summary>
        /// Takes a request with ClockNo, FromDate and ToDate set and returns the same object with
        /// its output members filled. On success Response is left as it came in; on any failure it
        /// starts with "Failed due to:".
        /// </summary>
        public DisplayRequest DisplayCalendarRequest(DisplayRequest dispReq)
        {
            try
            {
                var employee = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(dispReq.ClockNo);
                // An unknown clock number stops here with only Response set; LockDate, the enabled
                // flags, DisplayList and Hsa keep the values they already had.
                if (employee == null)
                {
                    dispReq.Response = String.Format("Failed due to: The Employee for Clocknumber: {0} has not been" +
                                                      " found!", dispReq.ClockNo);
                    return dispReq;
                }

                dispReq.LockDate = employee.LockDate;
                // The rule code depends on the company's main rules, so the company lookup must
                // come first; the same ruleCode and rules are reused for the blackouts here and
                // for the HSA summary at the end.
                var mains = Admin_CompanyRepository.Instance.GetMainRulesForCompany(employee.data.EMP_CMP_Code.Trim());
                var ruleCode = employee.GetRuleCode(mains);
                var rules = SS_RulesRepository.Instance.GetRuleset(ruleCode);
                var blackouts = new BlackoutDisplay().GetBlackoutDaysForDisplayRange(dispReq.FromDate, dispReq.ToDate, ruleCode, employee.data.EMP_ClockNumber, rules);

                dispReq.HolidayEnabled = blackouts.HolidayTypeAllowed;
                // A sickness or absence type counts as enabled unless its maximum length in the
                // ruleset is None.
                dispReq.SicknessPaidEnabled = blackouts.SickPaidLength != SS_Rules.MaxLength.None;
                dispReq.SicknessUnPaidEnabled = blackouts.SickUnpaidLength != SS_Rules.MaxLength.None;
                dispReq.AbsencePaidEnabled = blackouts.AbsencePaidLength != SS_Rules.MaxLength.None;
                dispReq.AbsenceUnPaidEnabled = blackouts.AbsenceUnpaidLength != SS_Rules.MaxLength.None;
                dispReq.ShiftSwapEnabled = blackouts.ShiftSwapCoverEnabled;
                dispReq.HASCancellationEnabaled = blackouts.EnableCancellationRequests;

                //Calendar View - only approved or awaiting approval
                var calendarView = CalendarViewRepository.Instance.ForClockNoAndShiftDate
                                                                                    (employee.data.EMP_ClockNumber,
                                                                                     dispReq.FromDate,
                                                                                     dispReq.ToDate,
                                                                                     "0", "2");

                //Absence Requests - Quote
                var requests = AbsenteeRequestRepository.Instance.FromClockNumberForDates(employee.data.EMP_ClockNumber,
                                                                                            dispReq.FromDate,
                                                                                            dispReq.ToDate);
                //Absence Records - Taken
                var records = AbsenteeRecordsRepository.Instance.FromClockNumberForDates(employee.data.EMP_ClockNumber,
                    dispReq.FromDate,
                    dispReq.ToDate);

                // All range data is fetched once before the loop, and the loop only filters these
                // lists by date; the shift swap counts are the exception and are queried per day.
                var employeeShifts = EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(employee.data.EMP_ClockNumber,
                                                                                            dispReq.FromDate,
                                                                                            dispReq.ToDate);

                //Daily Records - Late Occurences
                var dailyRecords = DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(employee.data.EMP_ClockNumber, dispReq.FromDate, dispReq.ToDate);
                var errors = ExceptionsRepository.Instance.welrobex_ss_get_EarlyClockingExceptions_DateRange(employee.data.EMP_ClockNumber, dispReq.FromDate, dispReq.ToDate);

                var extendedView = new System.Collections.Generic.List<CalendarDisplay>();

                // One CalendarDisplay is built per calendar view row, in the view's order, with
                // every per-day flag reset at the start of each row.
                foreach (var cview in calendarView)
                    {
                    var absenceTypes = new System.Collections.Generic.List<char>();
                    var lateClock = false;
                    var hasCancellationReq = false;
                    var hasShiftSwap = false;
                    var hasShiftSwapReferredAwaiting = false;
                    var hasShiftSwapReferredWaiting = false;

                    var numRotaShifts = 0;

                    // This stored colour value is cleared, so the day has no base colour and can
                    // take the rota colour further down.
                    if (cview.data.c_COLOUR == "16777215") cview.data.c_COLOUR = null;

                    string thecolour = null;

                    // A non-numeric stored colour makes Int32.Parse throw, which fails the whole
                    // request through the catch below.
                    if (!string.IsNullOrWhiteSpace(cview.data.c_COLOUR))
                        thecolour = ConvertMSAccesstoHex(Int32.Parse(cview.data.c_COLOUR));

                    // Any early-clocking exception on this date marks the day as a late clock, the
                    // same flag the daily records set further down.
                    foreach (var ex in errors)
                    {
                            if (ex.data.EXC_Date == cview.data.c_DATE)
                            {
                                lateClock = true;
                            }

                    }

                    // Each request on this date overrides the colour and the text, so with several
                    // requests the last one's text is shown. The text is "Requested " plus the
                    // full type plus the type name in brackets; a half-day morning holiday gives
                    // "Requested &frac12 Holiday (M)(" followed by the name and ")".
                    foreach (var req in requests.Where(x => x.data.ABQ_Shift_Date == cview.data.c_DATE))
                    {
                        thecolour = "#ff8080";
                        cview.data.c_TEXT = "Requested " + DeriveFullHolidayType((req.data.ABQ_Type).Trim(), double.Parse(req.data.ABQ_Days.ToString()), req.data.ABQ_Period.GetValueOrDefault())+ "(" + (GetHolidayTypeDetail((req.data.ABQ_Type).Trim(), req.data.ABQ_Code.GetValueOrDefault(), employee.data.EMP_CMP_Code)).Trim() + ")";
                        // Continual and in-lieu periods add no half-day marker; every other period
                        // is kept for the half-day logic below.
                        if (req.data.ABQ_Period != 'C' && req.data.ABQ_Period != 'X')
                            absenceTypes.Add(req.data.ABQ_Period.GetValueOrDefault());
                        }

                    // previousDate starts at DateTime's default value, so the first record on a
                    // day never matches it and only a second record on the same day can trigger
                    // the mixed colour.
                    var previousDate = new DateTime();
                        var previousType = "";
                    // Taken records overwrite any request text with the type name alone, and with
                    // several records the last record's name wins.
                    foreach (var req in records.Where(x => x.data.ABR_Shift_Date == cview.data.c_DATE))
                    {
                        cview.data.c_TEXT = GetHolidayTypeDetail((req.data.ABR_Type).Trim(), req.data.ABR_Code.GetValueOrDefault(), employee.data.EMP_CMP_Code);

                        // Two records on the same day with different types switch to the
                        // mixed-absence colour; records of a single type keep whatever colour was
                        // set before them.
                        if (cview.data.c_DATE == previousDate)
                        {
                            if (req.data.ABR_Type != previousType)
                                thecolour = "#ffc080";
                        }
                        previousDate = req.data.ABR_Shift_Date.GetValueOrDefault();
                        previousType = req.data.ABR_Type;

                        if (req.data.ABR_Period != 'C')
                            absenceTypes.Add(req.data.ABR_Period.GetValueOrDefault());

                        // A request code of 1 on a record marks a pending cancellation for the
                        // day.
                        if (req.data.ABR_Request_Code.HasValue && req.data.ABR_Request_Code.Value == 1)
                        {
                            hasCancellationReq = true;
                        }
                    }

                    // Rota shift codes are shown only on days with no absence request and no
                    // record, and they replace the calendar text. Each code is followed by a comma
                    // that TrimEnd removes later, so shifts E and L give "E,L," and then "E,L".
                    if (employeeShifts != null && records.Where(x => x.data.ABR_Shift_Date == cview.data.c_DATE).Count() == 0 && requests.Where(x => x.data.ABQ_Shift_Date == cview.data.c_DATE).Count() == 0)
                    {
                        cview.data.c_TEXT = "";
                        foreach (var shift in employeeShifts.Where(x => x.data.ShiftDate == cview.data.c_DATE))
                        {
                            // The rota colour applies only if nothing has coloured the day yet and
                            // the shift has contracted minutes; numRotaShifts counts every shift
                            // on the date either way.
                            if (thecolour == null && shift.data.Contracted_Minutes > 0)
                                thecolour = "#BBFFBB";
                            cview.data.c_TEXT += shift.data.Shift_Code + ",";
                            numRotaShifts++;
                        }
                    }

                    var lateOccurrences = 0;
                    foreach (var dailyRecord in dailyRecords)
                    {
                        if(dailyRecord.data.DYR_Shift_Date != cview.data.c_DATE)
                        {
                            continue;
                        }
                        if(!dailyRecord.data.DYR_Start_Date.Equals(DateTime.MinValue))
                        {
                            lateOccurrences++;
                        }
                        // A clocked-late flag of '1' on any daily record for the date marks the
                        // day as late.
                        switch (dailyRecord.data.DYR_Clocked_Late)
                        {
                            // late
                            case '1':
                                lateClock = true;
                                break;

                        }
                    }

                    // A 'D' entry covers the whole day, so 'M' and 'A' are added when missing; a
                    // day holding D and M ends up with D, M and A.
                    var isAm = absenceTypes.Exists(x => x.Equals('D'));
                    var isMorning = absenceTypes.Exists(x => x.Equals('M'));
                    var isAfternoon = absenceTypes.Exists(x => x.Equals('A'));

                    if (isAm == true)
                    {
                        if (isMorning == false)
                            absenceTypes.Add('M');

                        if (isAfternoon == false)
                            absenceTypes.Add('A');
                    }

	                // The shift swap flags come from three repository counts per day. "Waiting"
	                // and "Awaiting Acceptance" both set HasShiftSwapWaiting, while "Waiting
	                // Approval" sets HasShiftSwapReferred.
	                if (ShiftSwapRequestRepository.Instance.GetCountOfShiftSwapsProcessedForClockNoDate(cview.data.c_CLOCKNO, cview.data.c_DATE) > 0)
		                hasShiftSwap = true;

	                if (CountShiftSwaps.Instance.FromClockNoForDateAndStatus(cview.data.c_CLOCKNO, cview.data.c_DATE, "Waiting") > 0 ||
	                    CountShiftSwaps.Instance.FromClockNoForDateAndStatus(cview.data.c_CLOCKNO, cview.data.c_DATE, "Awaiting Acceptance") > 0)
		                hasShiftSwapReferredAwaiting = true;

	                if (CountShiftSwaps.Instance.FromClockNoForDateAndStatus(cview.data.c_CLOCKNO, cview.data.c_DATE, "Waiting Approval") > 0 )
		                hasShiftSwapReferredWaiting = true;

                    var cald = new CalendarDisplay
                    {
                        Date = cview.data.c_DATE,
                        LateClock = lateClock,
                        Description = cview.data.c_TEXT.TrimEnd(',') ?? string.Empty,
                        DescriptionNumber = numRotaShifts,
                        BackColour = thecolour,
                        ForeColour = "#000000",
                        AbsenceTypes = absenceTypes,
                        HasCancellationRequest = hasCancellationReq,
                        HasShiftSwap = hasShiftSwap,
                        HasShiftSwapWaiting = hasShiftSwapReferredAwaiting,
                        HasShiftSwapReferred = hasShiftSwapReferredWaiting
                    };

                    // check if there is a blackout for this date
                    var thisDate = cald.Date;
                    // Blackout flags are copied only when the range data has an entry for this
                    // date; otherwise they keep CalendarDisplay's defaults.
                    var blackout = blackouts.BlackoutsForRange.FirstOrDefault(x => x.Date == thisDate);
                    if (blackout != null)
                    {
                        cald.HolidayBlackout = blackout.HolidayBlackout;
                        cald.SickBlackout = blackout.SickBlackout;
                        cald.AbsenceBlackout = blackout.AbsenceBlackout;
                        cald.ShiftSwapBlackout = blackout.ShiftSwapBlackout;
                    }

                    extendedView.Add(cald);
                    }
                // DisplayList is assigned only after every day is built, so a failure inside the
                // loop leaves the caller's list as it was.
                dispReq.DisplayList = extendedView;

                // The HSA summary starts from the first displayed day, so an empty calendar view
                // throws here and is reported through Response by the catch.
                dispReq.Hsa = HsaSummaryRepository.Instance.CombineHSAEntitlements(HsaSummaryRepository.Instance.GetSummaryRecordsForCalendar(employee, mains, dispReq.DisplayList[0].Date, ruleCode, rules));
                return dispReq;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a Response message, and outputs set
                // before the failure stay set.
                welrobex.Common.Logging.WELROBEXLog.Exception("Calendar display request failed", "Failure", ex);
                dispReq.Response = "Failed due to: " + ex.Message;
                return dispReq;
            }
        }
        /// <summary>
        /// Builds a display label from an absence type code, a day count and a period. ("H", 0.5,
        /// 'M') gives "&amp;frac12 Holiday (M)", and ("SP", 1, 'C') gives "C Paid Sick" with no
        /// period suffix. The code is matched case-insensitively, and an unmatched code returns
        /// "unknown absence" whatever the other inputs are.
        /// </summary>
        public string DeriveFullHolidayType(string shortCode, double days, char period)
        {
            var halfDayStr = "";
            // Only exactly 0.5 gets the half marker; other values, 1.5 included, do not.
            if (days == 0.5)
                halfDayStr = "&frac12 ";

            var periodStr = "";
            switch (period)
            {
                case 'A': // afternoon
                    periodStr = " (A)";
                    break;
                case 'M': // morning
                    periodStr = " (M)";
                    break;
                // Continual and in-lieu periods put "C " in front of any half marker and add no
                // period suffix.
                case 'C': // continual
                case 'X': // in lieu
                    halfDayStr = "C " + halfDayStr;
                    break;
            }

            switch (shortCode.ToUpper())
            {
                case "H":
                    return halfDayStr + "Holiday" + periodStr;

                case "AP":
                    return halfDayStr + "Paid Absence" + periodStr;

                case "A":
                    return halfDayStr + "Unpaid Absence" + periodStr;

                case "SP":
                    return halfDayStr + "Paid Sick" + periodStr;

                case "S":
                    return halfDayStr + "Unpaid Sick" + periodStr;

                default:
                    return "unknown absence";
            }
        }

        /// <summary>
        /// Looks up the display name of an absence code in the repository for its type. A missing
        /// record, a null name or an unrecognised type all give "Unknown Type".
        /// </summary>
        private static string GetHolidayTypeDetail(string type, int code, string companyCode)
        {
            string result = string.Empty;
            switch (type.Trim().ToUpper())
            {
                case "H":
                    var hol = HolidayTypesRepository.Instance.FromCode(code);
                    result = hol?.data?.HLT_Name;
                    break;
                case "SP":
                    var sickP = SickPaidRepository.Instance.FromCode(code);
                    result = sickP?.data?.SKP_Name;
                    break;
                case "S":
                    var sick = SickTypesRepository.Instance.FromCode(code);
                    result = sick?.data?.SKT_Name;
                    break;
                case "AP":
                    var absP = AbsencePaidRepository.Instance.FromCode(code);
                    result = absP?.data?.ABP_Name;
                    break;
                case "A":
                    var abs = AbsenceTypesRepository.Instance.FromCode(code);
                    result = abs?.data?.ABT_Name;
                    break;
            }

            return result ?? "Unknown Type";
        }

        /// <summary>
        /// Reverses the byte pairs of a six-digit hex value, so the lowest byte becomes the first
        /// pair: 255 becomes "0000FF" and then "#FF0000". Longer hex strings are not cut down, and
        /// only their first six digits are used.
        /// </summary>
        private string ConvertMSAccesstoHex(int value)
        {
            var input = value.ToString("X").PadLeft(6, '0');
            return "#" + input.Substring(4, 2) + input.Substring(2, 2) + input.Substring(0, 2);
        }
    }
}
