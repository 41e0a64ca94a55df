/*
 * Works out how an employee's days would look after a shift swap or cover request, returned as
 * days of shifts ordered by date. GetProjectedDays loads the request and any linked supporting
 * request, and seeds the shared _shifts list with the employee's current rota shifts on the
 * affected dates. It then removes or adds the requested shifts depending on whether this employee
 * made the request. Any affected day left empty gets the ruleset's default working day. The
 * helpers read and rewrite _shifts in GetProjectedDays' order, and the list is never cleared, so a
 * second call on the same instance adds to the first call's shifts.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ProjectedDayFormatter
    {
        private int _requestId;
        private int _clockNo;
        /// <summary>
        /// _ruleCode and _companyCode are set at the start of GetProjectedDays and read by
        /// AddDefaultDay, so that lookup depends on the call having begun.
        /// </summary>
        private int _ruleCode;
        private string _companyCode;

        public ProjectedDayFormatter(int requestId, int clockNo)
        {
            _requestId = requestId;
            _clockNo = clockNo;
            _shifts = new List<ProjectedDayShift>();
        }
        /// <summary>
        /// Caches the ruleset's default working day after its first successful lookup, so later
        /// AddDefaultDay calls reuse it.
        /// </summary>
        private WorkingDays _defaultWorkingDay;

        private List<ProjectedDayShift> _shifts;

        public List<ProjectedDay> GetProjectedDays()
        {
            var sessionEmployee = SessionEmployeeRepository.Instance.FromClockNumberForSelfService(_clockNo);
            _ruleCode = sessionEmployee.GetRuleCode();
            _companyCode = sessionEmployee.data.EMP_CMP_Code;

            var shiftSwap = ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(_requestId);

            // The employee counts as the requester when the request's clock number is theirs;
            // otherwise they are the one taking the shifts on.
            var isRequester = (shiftSwap.data.SWR_Clock_No == _clockNo);

            // A positive link points to a supporting request on the other side of the swap;
            // without one, only the request date is projected.
            var supportingRequest = shiftSwap.data.SWR_Request_Swap_Link > 0 ? ShiftSwapRequestRepository.Instance.GetShiftCoverRequest(shiftSwap.data.SWR_Request_Swap_Link) : null;

            var shiftSwapRequestShifts = ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(shiftSwap.data.SWR_ID);
            var supportingShiftSwapRequestShifts = supportingRequest != null ? ShiftSwapRequestShiftRepository.Instance.GetShiftSwapRequestShift(supportingRequest.data.SWR_ID) : null;

            // True when the supporting request is on a different date; only then is the rota for
            // that second date loaded and that date given a default day if it ends up empty.
            var dontShowRequestShift =  (supportingRequest != null && supportingRequest.data.SWR_Shift_Date != shiftSwap.data.SWR_Shift_Date);

            var requestShift = EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(_clockNo, shiftSwap.data.SWR_Shift_Date, shiftSwap.data.SWR_Shift_Date);
            var supportingRequestShift = dontShowRequestShift ? EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(_clockNo, supportingRequest.data.SWR_Shift_Date, supportingRequest.data.SWR_Shift_Date) : null;

            // Existing rota shifts are added with NewShift false, so the result can tell kept
            // shifts from the ones the swap brings in.
            _shifts.AddRange(requestShift.Select(x => AddDayShift(false, x.data.ShiftDate, x.data.Shift_Code, x.data.Shift_Name, x.data.Shift_StartTime, x.data.Shift_FinishTime, x.data.Contracted_Minutes)));

            // The requester loses the requested shifts on the request date and the other employee
            // gains them; the supporting request is then applied the opposite way round.
            if (isRequester)
            {
                RemoveShiftsFromDay(shiftSwapRequestShifts, shiftSwap.data.SWR_Shift_Date);
            }
            else
            {
                AddShiftsToDay(shiftSwapRequestShifts, shiftSwap.data.SWR_Shift_Date);
            }

            if (supportingRequest != null)
            {
                if (dontShowRequestShift)
                {
                    _shifts.AddRange(supportingRequestShift.Select(x => AddDayShift(false, x.data.ShiftDate, x.data.Shift_Code, x.data.Shift_Name, x.data.Shift_StartTime, x.data.Shift_FinishTime, x.data.Contracted_Minutes)));
                }
                if (isRequester)
                {
                    AddShiftsToDay(supportingShiftSwapRequestShifts, supportingRequest.data.SWR_Shift_Date);
                }
                else
                {
                    RemoveShiftsFromDay(supportingShiftSwapRequestShifts, supportingRequest.data.SWR_Shift_Date);
                    
                }
                if (dontShowRequestShift)
                {
                    AddDefaultDay(supportingRequest.data.SWR_Shift_Date);
                }

            }

            // Runs last, so a request date left with no shifts shows the default working day
            // instead of dropping out of the result; this happens, for example, when the requester
            // gives away their only shift.
            AddDefaultDay(shiftSwap.data.SWR_Shift_Date);


            var projected = new List<ProjectedDay>();
            // Grouping by date and ordering by key gives one ProjectedDay for each date that has
            // any shift, earliest first.
            foreach (var proj in _shifts.GroupBy(x => x.ShiftDate).OrderBy(x => x.Key))
            {
                projected.Add(new ProjectedDay()
                {
                    ShiftDate = proj.Key,
                    Shifts = proj.ToList()
                });
            }

            return projected;

        }

        /// <summary>
        /// Builds one projected shift: the date and the shift's start and finish go to
        /// PutDatesIntoTimes, and its outputs become StartTime and FinishTime.
        /// </summary>
        private ProjectedDayShift AddDayShift(bool newShiftForDay, DateTime date, string code, string name, DateTime start, DateTime finish, int contracted)
        {
            DateTime startTime;
            DateTime finishTime;
            ShiftSwapRequestShiftRepository.Instance.PutDatesIntoTimes(date, start, finish, out startTime, out finishTime);

            return new ProjectedDayShift()
            {
                NewShift = newShiftForDay,
                ShiftDate = date,
                ShiftCode = code,
                ShiftName = name,
                StartTime = startTime,
                FinishTime = finishTime,
                TotalMinutes = contracted
            };

        }

        /// <summary>
        /// Each request shift is resolved by its working day code to a full definition and added on
        /// the given date as a new shift, even if that code is already there.
        /// </summary>
        private void AddShiftsToDay(List<ShiftSwapRequestShift> shifts, DateTime shiftDate)
        {
            foreach (var shift in shifts)
            {
                var wkd = WorkingDaysRepository.Instance.GetWorkingDayByCode(shift.data.SWS_Key_WKD_Code);
                _shifts.Add(AddDayShift(true, shiftDate, wkd.data.WKD_Code, wkd.data.WKD_Name, wkd.data.WKD_Start.GetValueOrDefault(), wkd.data.WKD_Finish.GetValueOrDefault(), wkd.data.WKD_Contracted_Mins.GetValueOrDefault()));
            }
        }

        /// <summary>
        /// Replaces _shifts with a filtered copy that keeps every shift on other dates and any
        /// shift on this date whose code is not in the request's list.
        /// </summary>
        private void RemoveShiftsFromDay(List<ShiftSwapRequestShift> shifts, DateTime shiftDate)
        {
            // Matching is by shift code on the given date only.
            _shifts = _shifts.Where(x => x.ShiftDate != shiftDate || !shifts.Any(y => y.data.SWS_Key_WKD_Code == x.ShiftCode)).ToList();
        }

        /// <summary>
        /// Adds the default working day only to a date with no shifts at all. The default comes
        /// from the ruleset's ShCovWKDCode rule. A missing rule, or a code not found for the
        /// company, throws SelfServiceException, which GetProjectedDays does not catch.
        /// </summary>
        private void AddDefaultDay(DateTime shiftDate)
        {
            if (_shifts.Any(x => x.ShiftDate == shiftDate))
            {
                return;
            }
            if (_defaultWorkingDay == null)
            {
                var rules = SS_RulesRepository.Instance.GetRuleset(_ruleCode);
                var rule = SS_RulesRepository.Instance.GetSS_Rules(rules, "ShCovWKDCode");

                if (rule != null)
                {
                    _defaultWorkingDay = WorkingDaysRepository.Instance.GetFromCodeWithinCompany(_companyCode, rule.RuleValue);
                    if (_defaultWorkingDay == null)
                    {
                        throw new SelfServiceException("The ruleset you are on has a default shift that is not available for your company.");
                    }
                }
            }

            if (_defaultWorkingDay == null)
            {
                throw new SelfServiceException("The ruleset you are on has no default shift configured.");
            }

            _shifts.Add(AddDayShift(true, shiftDate, _defaultWorkingDay.data.WKD_Code, _defaultWorkingDay.data.WKD_Name, _defaultWorkingDay.data.WKD_Start.GetValueOrDefault(), _defaultWorkingDay.data.WKD_Finish.GetValueOrDefault(), _defaultWorkingDay.data.WKD_Contracted_Mins.GetValueOrDefault()));

        }
    }

    /// <summary>
    /// One projected date and its shifts, as returned by GetProjectedDays.
    /// </summary>
    public class ProjectedDay
    {
        public ProjectedDay()
        {
            Shifts = new List<ProjectedDayShift>();
        }

        public DateTime ShiftDate { get; set; }
        public List<ProjectedDayShift> Shifts { get; set; }
    }

    /// <summary>
    /// NewShift is true for shifts brought in by the swap or the default day and false for shifts
    /// already on the rota; TotalMinutes holds the contracted minutes.
    /// </summary>
    public class ProjectedDayShift
    {
        public bool NewShift { get; set; }
        public DateTime ShiftDate { get; set; }
        public string ShiftCode { get; set; }
        public string ShiftName { get; set; }

        public DateTime StartTime { get; set; }
        public DateTime FinishTime { get; set; }
        public int TotalMinutes { get; set; }
    }
}
