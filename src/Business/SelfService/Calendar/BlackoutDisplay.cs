using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;

namespace iTimeBusinessLayer.Business.SelfService.Calendar
{
    /// <summary>
    /// Class BlackoutDisplay.
    /// </summary>
    public class BlackoutDisplay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BlackoutDisplay"/> class.
        /// </summary>
        public BlackoutDisplay()
        {
            // Starts empty so callers can add days without a null check.
            BlackoutsForRange = new List<BlackoutDay>();
        }

        /// <summary>
        /// Gets or sets the length of the holiday.
        /// </summary>
        /// <value>The length of the holiday.</value>
        public SS_Rules.MaxLength HolidayLength { get; set; }
        /// <summary>
        /// Gets or sets the length of the sick paid.
        /// </summary>
        /// <value>The length of the sick paid.</value>
        public SS_Rules.MaxLength SickPaidLength { get; set; }
        /// <summary>
        /// Gets or sets the length of the sick unpaid.
        /// </summary>
        /// <value>The length of the sick unpaid.</value>
        public SS_Rules.MaxLength SickUnpaidLength { get; set; }
        /// <summary>
        /// Gets or sets the length of the absence paid.
        /// </summary>
        /// <value>The length of the absence paid.</value>
        public SS_Rules.MaxLength AbsencePaidLength { get; set; }
        /// <summary>
        /// Gets or sets the length of the absence unpaid.
        /// </summary>
        /// <value>The length of the absence unpaid.</value>
        public SS_Rules.MaxLength AbsenceUnpaidLength { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable cancellation requests].
        /// </summary>
        /// <value><c>true</c> if [enable cancellation requests]; otherwise, <c>false</c>.</value>
        public bool EnableCancellationRequests { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [shift swap cover enabled].
        /// </summary>
        /// <value><c>true</c> if [shift swap cover enabled]; otherwise, <c>false</c>.</value>
        public bool ShiftSwapCoverEnabled { get; set; }

        /// <summary>
        /// Gets or sets the blackouts for range.
        /// </summary>
        /// <value>The blackouts for range.</value>
        public List<BlackoutDay> BlackoutsForRange { get; set; }

        /// <summary>
        /// Gets a value indicating whether [holiday type allowed].
        /// </summary>
        /// <value><c>true</c> if [holiday type allowed]; otherwise, <c>false</c>.</value>
        public bool HolidayTypeAllowed
        {
            get
            {
                // Holiday is allowed for any maximum length other than None.
                return !(HolidayLength == SS_Rules.MaxLength.None);
            }
        }
        /// <summary>
        /// Gets a value indicating whether [sick type allowed].
        /// </summary>
        /// <value><c>true</c> if [sick type allowed]; otherwise, <c>false</c>.</value>
        public bool SickTypeAllowed
        {
            get
            {
                // Sick is allowed when either the paid or the unpaid length is not None.
                return !(SickPaidLength == SS_Rules.MaxLength.None) || !(SickUnpaidLength == SS_Rules.MaxLength.None);
            }
        }
        /// <summary>
        /// Gets a value indicating whether [absence type allowed].
        /// </summary>
        /// <value><c>true</c> if [absence type allowed]; otherwise, <c>false</c>.</value>
        public bool AbsenceTypeAllowed
        {
            get
            {
                // Absence is allowed when either the paid or the unpaid length is not None.
                return !(AbsencePaidLength == SS_Rules.MaxLength.None) || !(AbsenceUnpaidLength == SS_Rules.MaxLength.None);
            }
        }
        /// <summary>
        /// Gets the blackout days for display range.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <param name="ruleCode">The rule code.</param>
        /// <param name="clockNo">The clock no.</param>
        /// <param name="rules">The rules.</param>
        /// <returns>BlackoutDisplay.</returns>
        public BlackoutDisplay GetBlackoutDaysForDisplayRange(DateTime from, DateTime to, int ruleCode, int clockNo, List<SS_Rules> rules = null)
        {
            // The method fills and returns a new instance and leaves this one unchanged.
            BlackoutDisplay result = new BlackoutDisplay();

            // Passing rules lets a caller reuse a loaded rule set; null fetches it by ruleCode.
            if (rules == null)
            {
                rules = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetRuleset(ruleCode);
            }
            result.HolidayLength = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetMaximumLength(Business.SelfService.Absences.AbsenceBooking.AType.Holiday, rules);
            result.SickPaidLength = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetMaximumLength(Business.SelfService.Absences.AbsenceBooking.AType.SickPaid, rules);
            result.SickUnpaidLength = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetMaximumLength(Business.SelfService.Absences.AbsenceBooking.AType.SickUnpaid, rules);
            result.AbsencePaidLength = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetMaximumLength(Business.SelfService.Absences.AbsenceBooking.AType.AbsencePaid, rules);
            result.AbsenceUnpaidLength = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetMaximumLength(Business.SelfService.Absences.AbsenceBooking.AType.AbsenceUnpaid, rules);
            SS_ExceptionPeriods masterHSAException = iTimeBusinessLayer.Repository.SelfService.SS_ExceptionPeriodsRepository.Instance.GetMasterHSAException(ruleCode);
            // Cancellation requests stay enabled when no master exception exists; only a value of
            // 2 turns them off.
            result.EnableCancellationRequests = masterHSAException == null || masterHSAException.data.SSE_CancellationRequest != 2;

            var shift_cover_rule = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetSS_Rules(rules, "ShCovICR");
            var shift_swap_rule = iTimeBusinessLayer.Repository.SS_RulesRepository.Instance.GetSS_Rules(rules, "ShSwpICR");

            // Shift swap and cover share one flag: it is set when either rule exists with a value
            // other than "2". A missing rule counts as disabled.
            if ((shift_cover_rule != null && shift_cover_rule.RuleValue != "2") || (shift_swap_rule != null && shift_swap_rule.RuleValue != "2"))
            {
                result.ShiftSwapCoverEnabled = true;
            }

            List<SS_ExceptionPeriods> blackouts = SS_ExceptionPeriodsRepository.Instance.GetExceptionsForRange(ruleCode, from.Date, to.Date, "Blackout");
            List<SS_ExceptionPeriods> shiftSwaps = SS_ExceptionPeriodsRepository.Instance.GetExceptionsForRange(ruleCode, from.Date, to.Date, "ShiftSwap");
            List<CalendarHolidayGlobal> globalHolidays = null;

            // An employee with any function type containing "CALHX" skips every period that uses
            // global holidays, both here and for shift swaps.
            bool hasGlobalHolsFUNC = iTimeBusinessLayer.Repository.SelfService.Employee.EMP2FUNCRepository.Instance
                .FromClockNumber(clockNo)
                .Exists(x => x.data.FUN_Type.Contains("CALHX"));

            // Leave blackouts are only built when at least one leave type is allowed; shift swap
            // blackouts below are built regardless.
            if (result.HolidayTypeAllowed || result.SickTypeAllowed || result.AbsenceTypeAllowed)
            {
                foreach (var item in blackouts)
                {
                    if (item.UseGlobalHolidays)
                    {
                        if (!hasGlobalHolsFUNC)
                        {
                            // Global holidays are loaded at most once per call and shared by the
                            // leave and shift swap loops.
                            if (globalHolidays == null)
                            {
                                globalHolidays = CalendarHolidayGlobalRepository.Instance.GetByRange(from, to);
                            }

                            foreach (var holiday in globalHolidays)
                            {
                                if (item.data.SSE_AllDaysInPeriod.HasValue)
                                {
                                    AddBlackout(result.BlackoutsForRange, holiday.data.CALH_AbrDate, item.data.SSE_Max_TotalLeaveDays, (SS_ExceptionPeriods.AllDaysInPeriodEnum)item.data.SSE_AllDaysInPeriod.Value, result.HolidayTypeAllowed, result.SickTypeAllowed, result.AbsenceTypeAllowed);
                                }
                                else
                                {
                                    AddBlackout(result.BlackoutsForRange, holiday.data.CALH_AbrDate, item.data.SSE_Max_TotalLeaveDays, null, result.HolidayTypeAllowed, result.SickTypeAllowed, result.AbsenceTypeAllowed);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (item.data.SSE_From_Date != null)
                        {
                            if (item.data.SSE_To_Date != null)
                            {
                                // The loop advances SSE_From_Date on the exception period object
                                // itself, so after this method the period's start equals its end
                                // plus one day; a second pass over the same object adds nothing.
                                while (item.data.SSE_From_Date.Value <= item.data.SSE_To_Date.Value)
                                {
                                    if (item.data.SSE_AllDaysInPeriod.HasValue)
                                    {
                                        AddBlackout(result.BlackoutsForRange, (DateTime)item.data.SSE_From_Date, item.data.SSE_Max_TotalLeaveDays, (SS_ExceptionPeriods.AllDaysInPeriodEnum)item.data.SSE_AllDaysInPeriod.Value, result.HolidayTypeAllowed, result.SickTypeAllowed, result.AbsenceTypeAllowed);
                                        item.data.SSE_From_Date = item.data.SSE_From_Date.Value.AddDays(1);
                                    }
                                    else
                                    {
                                        AddBlackout(result.BlackoutsForRange, (DateTime)item.data.SSE_From_Date, item.data.SSE_Max_TotalLeaveDays, null, result.HolidayTypeAllowed, result.SickTypeAllowed, result.AbsenceTypeAllowed);
                                        item.data.SSE_From_Date = item.data.SSE_From_Date.Value.AddDays(1);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (var item in shiftSwaps)
            {
                if (item.UseGlobalHolidays)
                {
                    if (!hasGlobalHolsFUNC)
                    {
                        if (globalHolidays == null)
                        {
                            globalHolidays = CalendarHolidayGlobalRepository.Instance.GetByRange(from, to);
                        }

                        foreach (var holiday in globalHolidays)
                        {
                            if (item.data.SSE_AllDaysInPeriod.HasValue)
                            {
                                AddShiftSwapBlackout(result.BlackoutsForRange, holiday.data.CALH_AbrDate, item.data.SSE_Max_TotalLeaveDays, (SS_ExceptionPeriods.AllDaysInPeriodEnum)item.data.SSE_AllDaysInPeriod.Value);
                            }
                            else
                            {
                                AddShiftSwapBlackout(result.BlackoutsForRange, holiday.data.CALH_AbrDate, item.data.SSE_Max_TotalLeaveDays, null);
                            }
                        }
                    }
                }
                else
                {
                    if (item.data.SSE_From_Date != null)
                    {
                        if (item.data.SSE_To_Date != null)
                        {
                            while (item.data.SSE_From_Date.Value <= item.data.SSE_To_Date.Value)
                            {
                                if (item.data.SSE_AllDaysInPeriod.HasValue)
                                {
                                    // For dated periods the shift swap check passes
                                    // SSE_Max_NoticeDays, while the global holiday branch above
                                    // passes SSE_Max_TotalLeaveDays; a zero in the passed field
                                    // marks the day blocked.
                                    AddShiftSwapBlackout(result.BlackoutsForRange, (DateTime)item.data.SSE_From_Date, item.data.SSE_Max_NoticeDays, (SS_ExceptionPeriods.AllDaysInPeriodEnum)item.data.SSE_AllDaysInPeriod.Value);
                                    item.data.SSE_From_Date = item.data.SSE_From_Date.Value.AddDays(1);
                                }
                                else
                                {
                                    AddShiftSwapBlackout(result.BlackoutsForRange, (DateTime)item.data.SSE_From_Date, item.data.SSE_Max_NoticeDays, null);
                                    item.data.SSE_From_Date = item.data.SSE_From_Date.Value.AddDays(1);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds the blackout.
        /// </summary>
        /// <param name="blackOuts">The black outs.</param>
        /// <param name="date">The date.</param>
        /// <param name="maximumDays">The maximum days.</param>
        /// <param name="period">The period.</param>
        /// <param name="_setHolidayBlackout">The _set holiday blackout.</param>
        /// <param name="_setSickBlackout">The _set sick blackout.</param>
        /// <param name="_setAbsenceBlackout">The _set absence blackout.</param>
        private void AddBlackout(List<BlackoutDay> blackOuts, DateTime date, int? maximumDays, SS_ExceptionPeriods.AllDaysInPeriodEnum? period, bool _setHolidayBlackout, bool _setSickBlackout, bool _setAbsenceBlackout)
        {
            // An existing entry for the date is reused, so a later period covering the same date
            // that denies still sets the flags.
            BlackoutDay blackOuteday = blackOuts.FirstOrDefault(x => x.Date.Date == date.Date);
            if (blackOuteday == null)
            {
                blackOuteday = new BlackoutDay()
                {
                    Date = date
                };
                blackOuts.Add(blackOuteday);
            }

            // A day is blocked when the maximum is exactly zero or the period says Deny. A
            // null maximum with no period, or a maximum of 3, leaves the date's flags as they
            // are, so a new entry keeps every flag false.
            if ((maximumDays.HasValue && maximumDays.Value == 0) || (period.HasValue && period.Value == SS_ExceptionPeriods.AllDaysInPeriodEnum.Deny))
            {
                // Each flag copies whether that leave type is allowed at all, so a type with
                // MaxLength.None is never shown as blacked out.
                blackOuteday.HolidayBlackout = _setHolidayBlackout;
                blackOuteday.SickBlackout = _setSickBlackout;
                blackOuteday.AbsenceBlackout = _setAbsenceBlackout;
            }
        }

        /// <summary>
        /// Adds the shift swap blackout.
        /// </summary>
        /// <param name="blackOuts">The black outs.</param>
        /// <param name="date">The date.</param>
        /// <param name="maximumDays">The maximum days.</param>
        /// <param name="period">The period.</param>
        private void AddShiftSwapBlackout(List<BlackoutDay> blackOuts, DateTime date, int? maximumDays, SS_ExceptionPeriods.AllDaysInPeriodEnum? period)
        {
            // Like AddBlackout, this reuses an existing entry for the date, so a day already
            // added by a leave blackout also gains the shift swap flag. ShiftSwapBlackout is only
            // ever set true here, never cleared.
            BlackoutDay blackOuteday = blackOuts.FirstOrDefault(x => x.Date.Date == date.Date);
            if (blackOuteday == null)
            {
                blackOuteday = new BlackoutDay()
                {
                    Date = date
                };
                blackOuts.Add(blackOuteday);
            }
            if ((maximumDays.HasValue && maximumDays.Value == 0) || (period.HasValue && period.Value == SS_ExceptionPeriods.AllDaysInPeriodEnum.Deny))
            {
                blackOuteday.ShiftSwapBlackout = true;
            }
        }
    }

    /// <summary>
    /// Class BlackoutDay.
    /// </summary>
    public class BlackoutDay
    {
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [holiday blackout].
        /// </summary>
        /// <value><c>true</c> if [holiday blackout]; otherwise, <c>false</c>.</value>
        public bool HolidayBlackout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [sick blackout].
        /// </summary>
        /// <value><c>true</c> if [sick blackout]; otherwise, <c>false</c>.</value>
        public bool SickBlackout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [absence blackout].
        /// </summary>
        /// <value><c>true</c> if [absence blackout]; otherwise, <c>false</c>.</value>
        public bool AbsenceBlackout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [shift swap blackout].
        /// </summary>
        /// <value><c>true</c> if [shift swap blackout]; otherwise, <c>false</c>.</value>
        public bool ShiftSwapBlackout { get; set; }
    }
}
