/*
 * Turns absence requests and stored absence records into display rows with formatted dates, times,
 * descriptions and durations. Both generators walk their input once and fetch the employee's
 * one-day shift schedule for each row, reusing it while consecutive rows share shift date and
 * clock number. Start and finish times come from explicit fields where present, otherwise from
 * that schedule. The private helpers then supply the detail name and the period label. The
 * instance properties format the stored values with the format chosen at construction, falling
 * back to the shift date when a start or finish was never set.
 */
using iTimeBusinessLayer.Business.SelfService.Calendar;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    /// <summary>
    /// One display row for an absence; the generators fill its data fields, while ToDelete,
    /// DisableDelete and UIMessage are not set anywhere in this class.
    /// </summary>
    public class AbsenteeDisplay
    {
        /// <summary>
        /// Every date-formatting property below uses this format, which stays fixed for the life of
        /// the instance.
        /// </summary>
        public AbsenteeDisplay()
        {
            _DateFormat = "dd/MM/yyyy";
        }

        /// <summary>
        /// Chains to the default constructor first, so the passed format replaces the default; a
        /// null format makes DateTime.ToString fall back to its general pattern.
        /// </summary>
        public AbsenteeDisplay(string outputDateFormat)
            : this()
        {
            _DateFormat = outputDateFormat;
        }

        public int AbsenteeId { get; set; }
        public string Note { get; set; }
        public string Description { get; set; }
        public string Detail { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Fallback for start and finish: when StartDate or FinishDate is still DateTime.MinValue,
        /// as for rows flagged 'T', the formatting properties use this value instead.
        /// </summary>
        public DateTime ShiftDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public string ReqType { get; set; }
        /// <summary>
        /// Key that GetAbsenceDetail resolves against the lookup table chosen by ReqType.
        /// </summary>
        public int Code { get; set; }
        public int Code2 { get; set; }
        public char Period { get; set; }
        public char Flag { get; set; }
        public float Days { get; set; }
        public string ShiftCode { get; set; }
        // ordering
        public DateTime OrderingStartDate
        {
            // Sort key for request rows: a row with no start (MinValue) sorts by its shift date,
            // and unlike StartFormat this getter does not change StartDate.
            get
            {
                if (StartDate == DateTime.MinValue)
                {
                    return ShiftDate;
                }
                return StartDate;
            }
        }
        public string StartFormat
        {
            get
            {
                // Reading this property writes ShiftDate into an unset StartDate. After the first
                // read, StartDate and OrderingStartDate both see the shift date, and
                // StartFormatSuppressed shows a time such as 00:00 instead of "N/A", so the order
                // in which the properties are read matters.
                if (StartDate == DateTime.MinValue)
                {
                    StartDate = ShiftDate;
                }
                return StartDate.ToString(_DateFormat);
            }
        }
        public string FinishFormat
        {
            get
            {
                // Same write-back as StartFormat, applied to FinishDate, so FinishFormatSuppressed
                // stops returning "N/A" once this has been read.
                if (FinishDate == DateTime.MinValue)
                {
                    FinishDate = ShiftDate;
                }
                return FinishDate.ToString(_DateFormat);
            }
        }
        /// <summary>
        /// Only the constructors assign it, so a row's output format cannot change after creation.
        /// </summary>
        private string _DateFormat { get; set; }

        public string StartFormatSuppressed
        {
            get
            {
                // An unset start shows "N/A"; unlike StartFormat, this getter never writes
                // ShiftDate back.
                if (StartDate == DateTime.MinValue)
                {
                    return "N/A";
                }
                // Only calendar days are compared, so a start on the shift's day shows just the
                // time, for example 09:15. A start on any other day shows the full date in the
                // instance format.
                if (StartDate.Date == ShiftDate.Date)
                {
                    return StartDate.ToString("HH:mm");
                }
                return StartDate.ToString(_DateFormat);
            }
        }
        public string FinishFormatSuppressed
        {
            get
            {
                if (FinishDate == DateTime.MinValue)
                {
                    return "N/A";
                }
                // Same rule as for the start: with a 08:00 to 16:30 shift this shows 16:30, while
                // a finish that falls on the next day shows that date.
                if (FinishDate.Date == ShiftDate.Date)
                {
                    return FinishDate.ToString("HH:mm");
                }
                return FinishDate.ToString(_DateFormat);
            }
        }

        /// <summary>
        /// Zero on a new row until a generator adds the row's time-plus-unpaid minutes.
        /// </summary>
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// The generators set this only when the request code is exactly 1.
        /// </summary>
        public bool IsPendingCancellation { get; set; }

        // Signifies whether this object should be deleted from the database
        public bool ToDelete { get; set; }
        // Signifies whether we should allow the delete operation (there is radio buttons in the UI).
        public bool DisableDelete { get; set; }

        /** Only used for error messages about other properties **/
        public string UIMessage { get; set; }

        public string DurationFormat
        {
            get
            {
                // Hours are the truncated total and do not wrap at 24, while the minutes come from
                // the minutes component. For example, 90 minutes shows 1:30 and 25 hours 5 minutes
                // shows 25:05.
                return string.Format("{0}:{1}",
                              (int)Duration.TotalHours,
                              Duration.ToString("mm"));
            }
        }


        /// <summary>
        /// Builds rows from pending requests, sorted by OrderingStartDate. Returns an empty list
        /// for null or empty input. Each row triggers a schedule lookup unless its shift date and
        /// clock number match the previous row's, so input grouped by shift date needs fewer lookups.
        /// </summary>
        public static List<AbsenteeDisplay> GenerateFromAbsenteeRequests(List<AbsenteeRequest> pendingRequests,
                                                                         string companyCode,
                                                                         string dateFormat="dd/MM/yyyy")
        {
            var absentees = new List<AbsenteeDisplay>();

            // didn't find anything so return
            if (pendingRequests == null || pendingRequests.Count == 0)
            {
                return new List<AbsenteeDisplay>();
            }

            // The cache key is the shift date together with the clock number.
            var dates = default(DateTime);
            // These seed values never cause a reuse on the first row, because shiftSets starts
            // null and forces a lookup; a null clock number counts as 0.
            var clockNo = pendingRequests[0].data.ABQ_Clock_No.GetValueOrDefault();
            var shiftSets = default(List<ShiftSets>);

            // The lookup asks for a one-day range, with start and end both set to the shift date.
            // A null shift date compares unequal to the cached DateTime under the lifted !=
            // operator, so such a row fetches again every time, using DateTime.MinValue.
            foreach (var request in pendingRequests)
            {
                // Get the schedule for the selected day
                // was null or not the right day, go and get the schedule for the right date
                if (shiftSets == null ||
                    dates != request.data.ABQ_Shift_Date ||
                    clockNo != request.data.ABQ_Clock_No.GetValueOrDefault())
                {
                    // get day's schedule
                    shiftSets = ShiftSetsRepository.Instance.FromClockNumberForDates(request.data.ABQ_Clock_No.GetValueOrDefault(),
                                                                                            request.data.ABQ_Shift_Date.GetValueOrDefault(),
                                                                                            request.data.ABQ_Shift_Date.GetValueOrDefault());  // get that shift
                    // keep track of which schedule is grabbed
                    dates = request.data.ABQ_Shift_Date.GetValueOrDefault();
                    clockNo = request.data.ABQ_Clock_No.GetValueOrDefault();
                }
                // create a display object for the absence
                AbsenteeDisplay requestDisplay = new AbsenteeDisplay(dateFormat)
                {
                    AbsenteeId = request.data.ABQ_Id,
                    ShiftDate = request.data.ABQ_Shift_Date.GetValueOrDefault(),
                    ReqType = request.data.ABQ_Type,
                    Code = request.data.ABQ_Code.GetValueOrDefault(),
                    Code2 = request.data.ABQ_Code2.GetValueOrDefault(),
                    Period = request.data.ABQ_Period.GetValueOrDefault(),
                    Flag = request.data.ABQ_Flag.GetValueOrDefault(),
                    Days = request.data.ABQ_Days.GetValueOrDefault(),
                    ShiftCode = request.data.ABQ_WKD_Code,
                };

                // is it a banded hours holiday request?
                if (request.data.ABQ_Flag.Equals('T') == false)
                {
                    // This block runs for every flag except 'T', including a null flag, which is
                    // not equal to 'T'. For 'T' rows StartDate and FinishDate stay MinValue, so
                    // the display properties fall back to the shift date or "N/A". Both dates
                    // default to the shift date.
                    DateTime displayStartDate = request.data.ABQ_Shift_Date.GetValueOrDefault();
                    DateTime displayFinishDate = request.data.ABQ_Shift_Date.GetValueOrDefault();
                    TimeSpan displayStartTime;
                    TimeSpan displayFinishTime;
                    
                    // found shift set for selected employee and date
                    if (string.IsNullOrWhiteSpace(requestDisplay.ShiftCode))
                    {
                        // With no shift code, the span runs from the first set's start to the last
                        // set's finish, in the order the repository returns them. For example,
                        // sets of 08:00-12:00 and 13:00-17:00 give 08:00 and 17:00. Seconds are
                        // dropped, and an empty schedule makes First throw
                        // InvalidOperationException.
                        displayStartTime =
                            new TimeSpan(shiftSets.First().data.Shift_StartTime.Hour,
                                         shiftSets.First().data.Shift_StartTime.Minute,
                                         0);
                        displayFinishTime =
                            new TimeSpan(shiftSets.Last().data.Shift_FinishTime.Hour,
                                            shiftSets.Last().data.Shift_FinishTime.Minute,
                                            0);
                    }
                    else
                    {
                        // With a shift code, both times come from the first set whose code matches
                        // exactly, with case-sensitive string equality. If no set matches, First
                        // throws InvalidOperationException.
                        displayStartTime = new TimeSpan(shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_StartTime.Hour,
                                                    shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_StartTime.Minute, 0);
                        displayFinishTime = new TimeSpan(shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_FinishTime.Hour,
                                                         shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_FinishTime.Minute, 0);
                    }

                    // have times been given?
                    if (request.data.ABQ_Start_Date != null)
                    {
                        // Each of the four explicit fields overrides independently: a date
                        // replaces only the date part and a time replaces only the time part of
                        // its end.
                        displayStartDate = request.data.ABQ_Start_Date.Value;
                    }
                    if (request.data.ABQ_Finish_Date != null)
                    {
                        displayFinishDate = request.data.ABQ_Finish_Date.Value;
                    }
                    if (request.data.ABQ_Start_Time != null)
                    {
                        // TimeOfDay keeps seconds, unlike the times taken from the shift.
                        displayStartTime = request.data.ABQ_Start_Time.Value.TimeOfDay;
                    }
                    if (request.data.ABQ_Finish_Time != null)
                    {
                        displayFinishTime = request.data.ABQ_Finish_Time.Value.TimeOfDay;
                    }
                    // Rebuilding from year, month and day discards any time stored in the date
                    // field before the chosen time is added. For example, a start date carrying
                    // 14:00 plus a 09:30 time gives 09:30 on that day.
                    requestDisplay.StartDate = new DateTime(displayStartDate.Year,
                                                        displayStartDate.Month,
                                                        displayStartDate.Day).Add(displayStartTime);
                    requestDisplay.FinishDate = new DateTime(displayFinishDate.Year,
                                                            displayFinishDate.Month,
                                                            displayFinishDate.Day).Add(displayFinishTime);

                }
                requestDisplay.Note = request.data.ABQ_Notes;
                // Days is converted through its string form, so the parse depends on the current
                // culture; a null ABQ_Days counts as zero.
                requestDisplay.Description = DisplayCalendarRequests.Instance.DeriveFullHolidayType(request.data.ABQ_Type.Trim(),
                                                double.Parse(request.data.ABQ_Days.GetValueOrDefault().ToString()), request.data.ABQ_Period.GetValueOrDefault());
                // The type is trimmed and upper-cased inside GetAbsenceDetail. ABQ_Type must not
                // be null, because the Trim call for Description on the previous statement would
                // already throw.
                requestDisplay.Detail = GetAbsenceDetail(request.data.ABQ_Type, request.data.ABQ_Code.GetValueOrDefault(), companyCode);
                // Despite its name, Type holds the period label; Days matters only for custom 'C'
                // periods.
                requestDisplay.Type = GetAbsencePeriod(request.data.ABQ_Period.GetValueOrDefault(), request.data.ABQ_Days.GetValueOrDefault());
                // Duration starts at zero on a new row, so this sets it to the combined minutes.
                // For example, 450 minutes later shows 7:30.
                requestDisplay.Duration = requestDisplay.Duration + TimeSpan.FromMinutes(request.ABQ_Time_plus_Time_Unpaid);

                // A missing code or any value other than 1 leaves IsPendingCancellation false.
                if (request.data.ABQ_Request_Code.HasValue)
                {
                    if (request.data.ABQ_Request_Code.Value == 1) // pending cancellation state!
                    {
                        requestDisplay.IsPendingCancellation = true;
                    }
                }

                absentees.Add(requestDisplay);
            }
            // Sorting by OrderingStartDate places 'T' rows at their shift date. OrderBy is stable,
            // so rows with equal keys keep their input order.
            return absentees.OrderBy(x => x.OrderingStartDate.Ticks).ToList();
        }

        /// <summary>
        /// Builds rows from stored absence records by the same steps as
        /// GenerateFromAbsenteeRequests, with the same single-row schedule reuse and the same empty
        /// result for null or empty input. Only the final sort key differs.
        /// </summary>
        public static List<AbsenteeDisplay> GenerateFromAbsenteeRecords(List<AbsenteeRecords> absences,
                                                                        string companyCode,
                                                                        string dateFormat="dd/MM/yyyy")
        {
            var absentees = new List<AbsenteeDisplay>();

            // didn't find anything so return
            if (absences == null || absences.Count == 0)
            {
                return new List<AbsenteeDisplay>();
            }

            var dates = default(DateTime);
            var clockNo = absences[0].data.ABR_Clock_No.GetValueOrDefault();
            var shiftSets = default(List<ShiftSets>);

            foreach (var request in absences)
            {
                // Get the schedule for the selected day
                // was null or not the right day, go and get the schedule for the right date
                if (shiftSets == null ||
                    dates != request.data.ABR_Shift_Date ||
                    clockNo != request.data.ABR_Clock_No.GetValueOrDefault())
                {
                    // get day's schedule
                    shiftSets = ShiftSetsRepository.Instance.FromClockNumberForDates(request.data.ABR_Clock_No.GetValueOrDefault(),
                                                                                            request.data.ABR_Shift_Date.GetValueOrDefault(),
                                                                                            request.data.ABR_Shift_Date.GetValueOrDefault());  // get that shift
                    // keep track of which schedule is grabbed
                    dates = request.data.ABR_Shift_Date.GetValueOrDefault();
                    clockNo = request.data.ABR_Clock_No.GetValueOrDefault();
                }
                // create a display object for the absence
                AbsenteeDisplay requestDisplay = new AbsenteeDisplay(dateFormat)
                {
                    AbsenteeId = request.data.ABR_Id,
                    ShiftDate = request.data.ABR_Shift_Date.GetValueOrDefault(),
                    ReqType = request.data.ABR_Type,
                    Code = request.data.ABR_Code.GetValueOrDefault(),
                    Code2 = request.data.ABR_Code2.GetValueOrDefault(),
                    Period = request.data.ABR_Period.GetValueOrDefault(),
                    Flag = request.data.ABR_Flag.GetValueOrDefault(),
                    Days = request.data.ABR_Days.GetValueOrDefault(),
                    ShiftCode = request.data.ABR_WKD_Code,
                };

                // is it a banded hours holiday request?
                if (request.data.ABR_Flag.Equals('T') == false)
                {
                    // Same rules as for requests: both dates default to the shift date, the four
                    // explicit fields override independently, and rows flagged 'T' skip this
                    // block.
                    DateTime displayStartDate = request.data.ABR_Shift_Date.GetValueOrDefault();
                    DateTime displayFinishDate = request.data.ABR_Shift_Date.GetValueOrDefault();
                    TimeSpan displayStartTime;
                    TimeSpan displayFinishTime;

                    // found shift set for selected employee and date
                    if (string.IsNullOrWhiteSpace(requestDisplay.ShiftCode))
                    {
                        displayStartTime =
                            new TimeSpan(shiftSets.First().data.Shift_StartTime.Hour,
                                         shiftSets.First().data.Shift_StartTime.Minute,
                                         0);
                        displayFinishTime =
                            new TimeSpan(shiftSets.Last().data.Shift_FinishTime.Hour,
                                            shiftSets.Last().data.Shift_FinishTime.Minute,
                                            0);
                    }
                    else
                    {
                        displayStartTime = new TimeSpan(shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_StartTime.Hour,
                                                    shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_StartTime.Minute, 0);
                        displayFinishTime = new TimeSpan(shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_FinishTime.Hour,
                                                         shiftSets.First(s => s.data.Shift_Code == requestDisplay.ShiftCode).data.Shift_FinishTime.Minute, 0);
                    }

                    // have times been given?
                    if (request.data.ABR_Start_Date != null)
                    {
                        displayStartDate = request.data.ABR_Start_Date.Value;
                    }
                    if (request.data.ABR_Finish_Date != null)
                    {
                        displayFinishDate = request.data.ABR_Finish_Date.Value;
                    }
                    if (request.data.ABR_Start_Time != null)
                    {
                        displayStartTime = request.data.ABR_Start_Time.Value.TimeOfDay;
                    }
                    if (request.data.ABR_Finish_Time != null)
                    {
                        displayFinishTime = request.data.ABR_Finish_Time.Value.TimeOfDay;
                    }
                    requestDisplay.StartDate = new DateTime(displayStartDate.Year,
                                                        displayStartDate.Month,
                                                        displayStartDate.Day).Add(displayStartTime);
                    requestDisplay.FinishDate = new DateTime(displayFinishDate.Year,
                                                            displayFinishDate.Month,
                                                            displayFinishDate.Day).Add(displayFinishTime);
                    
                }
                requestDisplay.Note = request.data.ABR_Notes;
                // Days makes the same culture-dependent string round trip as in the request path,
                // and ABR_Type must not be null for Trim.
                requestDisplay.Description = DisplayCalendarRequests.Instance.DeriveFullHolidayType(request.data.ABR_Type.Trim(),
                                                double.Parse(request.data.ABR_Days.GetValueOrDefault().ToString()), request.data.ABR_Period.GetValueOrDefault());
                requestDisplay.Detail = GetAbsenceDetail(request.data.ABR_Type, request.data.ABR_Code.GetValueOrDefault(), companyCode);
                requestDisplay.Type = GetAbsencePeriod(request.data.ABR_Period.GetValueOrDefault(), request.data.ABR_Days.GetValueOrDefault());
                requestDisplay.Duration = requestDisplay.Duration + TimeSpan.FromMinutes(request.ABR_Time_plus_Time_Unpaid);


                if (request.data.ABR_Request_Code.HasValue)
                {
                    if (request.data.ABR_Request_Code.Value == 1) // pending cancellation state!
                    {
                        requestDisplay.IsPendingCancellation = true;
                    }
                }
                absentees.Add(requestDisplay);
            }
            // This sorts by StartDate itself rather than OrderingStartDate, so rows flagged 'T',
            // whose StartDate is still MinValue, come before all others. Ties keep their input
            // order.
            return absentees.OrderBy(x => x.StartDate.Ticks).ToList();
        }

        /// <summary>
        /// Picks a lookup table by absence type and returns the name that table holds for the code.
        /// For example, " h " with a holiday code returns that holiday type's name.
        /// </summary>
        private static string GetAbsenceDetail(string type, int code, string companyCode)
        {
            var description = string.Empty;

            // Trimming and upper-casing make the match ignore padding and case; a null type throws
            // here.
            switch (type.Trim().ToUpper())
            {
                case "H":
                    var holType = HolidayTypesRepository.Instance.FromCode(code);
                    description = holType?.data?.HLT_Name;
                    break;

                case "SP":
                    var sickPaid = SickPaidRepository.Instance.FromCode(code);
                    description = sickPaid?.data?.SKP_Name;
                    break;

                case "S":
                    var sickType = SickTypesRepository.Instance.FromCode(code);
                    description = sickType?.data?.SKT_Name;
                    break;

                case "AP":
                    var absPaid = AbsencePaidRepository.Instance.FromCode(code);
                    description = absPaid?.data?.ABP_Name;
                    break;

                case "A":
                    var absType = AbsenceTypesRepository.Instance.FromCode(code);
                    description = absType?.data?.ABT_Name;
                    break;

                default:
                    break;
            }
            // A known type whose lookup or name is null returns "Unknown Type". An unrecognised
            // type such as "X" keeps the initial empty string and returns "".
            return description ?? "Unknown Type";
        }

        /// <summary>
        /// Matching on the period letter is case-sensitive. Any other letter, including the '\0' of
        /// a null period, yields an empty string.
        /// </summary>
        private static string GetAbsencePeriod(char period, float days)
        {
            var periodString = string.Empty;

            switch (period)
            {
                case 'D':
                    periodString = "Full Day";
                    break;
                case 'M':
                    periodString = "Morning";
                    break;
                case 'A':
                    periodString = "Afternoon";
                    break;
                case 'C':
                    periodString = "Custom Full Day";
                    // This is an exact float comparison. Because 0.5 is exactly representable,
                    // Days of 0.5 gives the half-day label, while values such as 0.25 or 1 keep
                    // the full-day label.
                    if (days == 0.5)
                    {
                        periodString = "Custom Half Day";
                    }
                    break;

                default:
                    break;
            }
            return periodString;
        }
    }
}
