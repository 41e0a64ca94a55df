/*
 * Validates employee absence bookings against a self-service rule set and manages the stored rules
 * for each rule set. ValidateBookings resets each booking to Undecided, then runs these checks in
 * order: non-contracted days, global-holiday periods, dated or master blackout periods, group
 * cover limits, and finally the request-type, length and general approval rules. Each check
 * records its outcome through RecordDecision on the booking. The whole batch is passed into each
 * check, so the notice, total-leave and consecutive-day rules judge a booking against its siblings
 * as well as stored absences. A booking still Undecided after all checks is approved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;
using Newtonsoft.Json.Linq;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService;
using iTimeBusinessLayer.Repository.SelfService.Absences;
using iTimeBusinessLayer.Repository.SelfService.Employee;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using welrobex.Common.Data;
using System.Globalization;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Only one instance is normally used, reached through the Instance property; the constructor
    /// is private.
    /// </summary>
    public sealed class SS_RulesRepository : ISS_RulesRepository
    {
        /// <summary>
        /// Marked volatile so the double-checked read in Instance never sees a partly built object
        /// once another thread has set it.
        /// </summary>
        private static volatile ISS_RulesRepository instance;
        private static object syncRoot = new object();

        /// <summary>
        /// Maps each absence type to the rule flag holding its maximum booking length.
        /// GetMaximumLength indexes it directly, so a type missing here makes that call throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<AbsenceBooking.AType, string> LengthRuleTypes = new Dictionary<AbsenceBooking.AType, string>
        {
            { AbsenceBooking.AType.Holiday, "HolReqLen" },
            { AbsenceBooking.AType.AbsencePaid, "AbsPReqLen" },
            { AbsenceBooking.AType.AbsenceUnpaid, "AbsUReqLen" },
            { AbsenceBooking.AType.SickPaid, "SckPReqLen" },
            { AbsenceBooking.AType.SickUnpaid, "SckUReqLen" }
        };

        private SS_RulesRepository()
        {

        }

        /// <summary>
        /// Creates the repository lazily with double-checked locking: the outer null test avoids
        /// locking on every read, and the inner test stops two threads that both passed it from
        /// each creating one.
        /// </summary>
        public static ISS_RulesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SS_RulesRepository();
                    }
                }

                return instance;
            }

            // Replaces the shared instance for every later caller, and skips the lock the getter
            // uses.
            set { instance = value; }
        }

        /// <summary>
        /// Loads every rule row whose SRS_SSR_Id equals the rule set, passed as a named parameter,
        /// and wraps the DTOs as SS_Rules.
        /// </summary>
        public List<SS_Rules> GetListSS_RulesForRuleSet(int ruleSet)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("ruleSet", ruleSet, DataParameter.ParamDirection.Input));

            var sql = "WHERE SRS_SSR_Id = @ruleSet";

            var results = DataLayer.GetDataLayer.GetObjectList<SS_RulesDTO>(null, null, sql, null, parameters.ToArray()).Wrap();
            return results;
        }

        /// <summary>
        /// Replaces a rule set's contents: each dictionary key becomes a flag and its value the
        /// rule value. An empty dictionary leaves the set with no rules.
        /// </summary>
        public void AddRules(int ruleSet, Dictionary<string, string> rules)
        {
            // Runs before the inserts so flags dropped from the dictionary do not survive from the
            // old set.
            DeleteByRuleSet(ruleSet);

            foreach (var kvp in rules)
            {
                var rule = new SS_Rules();
                rule.data.SRS_SSR_Id = ruleSet;
                rule.data.SRS_Flag = kvp.Key;
                rule.data.SRS_Value = kvp.Value;

                // Each rule is saved on its own, one row per dictionary entry.
                rule.data.Save();
            }
        }

        /// <summary>
        /// Removes all rule rows for the rule set using the same WHERE filter that
        /// GetListSS_RulesForRuleSet reads with.
        /// </summary>
        public void DeleteByRuleSet(int ruleSet)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("ruleSet", ruleSet, DataParameter.ParamDirection.Input));

            var sql = "WHERE SRS_SSR_Id = @ruleSet";

            DataLayer.GetDataLayer.DeleteObject<SS_RulesDTO>(null, null, null, sql, null, parameters.ToArray());
        }

        /// <summary>
        /// Reloads the rule set on every call and reports whether any rule has exactly this flag. A
        /// rule set with no rows gives false.
        /// </summary>
        public bool Exists(int ruleSetId, string flag)
        {
            var rules = GetListSS_RulesForRuleSet(ruleSetId);

            if (rules == null || rules.Count == 0)
            {
                return false;
            }

            return rules.Find(x => x.data.SRS_Flag == flag) != null;
        }

        /// <summary>
        /// Returns None when the rule is absent or its value does not parse. Enum.TryParse also
        /// accepts a numeric string, so "2" maps to the member whose value is 2.
        /// </summary>
        public SS_Rules.MaxLength GetMaximumLength(AbsenceBooking.AType type, List<SS_Rules> rules)
        {
            var rule = GetSS_Rules(rules, LengthRuleTypes[type]);

            var max = SS_Rules.MaxLength.None;

            // TryParse writes the type's default into max on failure, so None is reassigned
            // explicitly.
            if (!Enum.TryParse(rule?.RuleValue, out max))
            {
                max = SS_Rules.MaxLength.None;
            }

            return max;
        }

        /// <summary>
        /// Fetches rules by passing SRS_SSR_Id as a parameter with no WHERE text, unlike
        /// GetListSS_RulesForRuleSet.
        /// </summary>
        public List<SS_Rules> GetRuleset(int code)
        {
            return DataLayer.GetDataLayer.GetObjectList<SS_RulesDTO>(null, null, null, null, new DataParameter("SRS_SSR_Id", code, DataParameter.ParamDirection.Input)).Wrap();
        }

        /// <summary>
        /// The bookings are changed in place and the same list is returned. ruleCode selects the
        /// blackout periods and holiday types; clockNo selects the employee and their stored
        /// absences. A null list gives null.
        /// </summary>
        public List<AbsenceBooking> ValidateBookings(List<SS_Rules> rules, List<Admin_Company> oldRules, List<AbsenceBooking> bookings, int ruleCode, int clockNo)
        {
            if (bookings == null)
            {
                return null;
            }

            // Min and Max throw on an empty list, so at least one booking is required. These dates
            // bound the blackout lookup and the consecutive-day search window.
            var firstDate = bookings.Min(b => b.Date.Date);
            var lastDate = bookings.Max(b => b.Date.Date);

            var employee = BasicEmployeeRepository.Instance.FromClockNumber(clockNo);

            // noAmends is true when the company has no HSABOOKINGS setting; only when the setting
            // exists are bookings on non-contracted days denied.
            bool noAmends = Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(employee.data.CMP_Code, ADMINSettingEnabled.HSABOOKINGS) == null;

            var serviceCalHoliday = EMP2FUNCRepository.Instance.FromClockNumber(clockNo);
            // Loaded at most once per call, the first time a booking needs it, then reused for
            // later bookings.
            var globalHolidays = (List<CalendarHolidayGlobal>)null; ;
            // When any of the employee's function types contains CALHX, global-holiday periods are
            // dropped rather than checked.
            var calHolidaysEnabled = serviceCalHoliday.Exists(x => x.data.FUN_Type.Contains("CALHX"));
            var blackoutPeriods = SS_ExceptionPeriodsRepository.Instance.GetHSAExceptionForRangeORMasterFallback(ruleCode, firstDate, lastDate);

            foreach (var booking in bookings)
            {
                // Clears any decision left from earlier validation, so the final Undecided test
                // reflects only this run.
                booking.RecordDecision(AbsenceBooking.AVRState.Undecided);

                // A denied non-contracted-day booking skips every other check.
                if(!noAmends && IsNCDBooking(employee, booking))
                {
                    booking.RecordDecision(AbsenceBooking.AVRState.Denied);
                    booking.Reasons.Add("Not allowed to book absences on non-contracted days");
                    continue;
                }

                // A period stays active for this booking if its dates cover the booking date.
                // Master and global-holiday periods are kept whatever their dates.
                var activeBlackoutPeriods = blackoutPeriods.Where(p =>
                {
                    if (p.data.SSE_From_Date <= booking.Date && p.data.SSE_To_Date >= booking.Date) return true;
                    if (p.IsMaster) return true;
                    if (p.UseGlobalHolidays) return true;

                    return false;
                }).ToList();

                if (!calHolidaysEnabled)
                {
                    // Global-holiday periods are taken out of the blackout list and handled only
                    // by CheckGlobalHolidays, which also tests whether the date is a global
                    // holiday.
                    var globalHolidaysApplicableToBookings = activeBlackoutPeriods.Where(x => x.UseGlobalHolidays == true).ToList();
                    if (globalHolidaysApplicableToBookings.Count > 0)
                    {
                        activeBlackoutPeriods.RemoveAll(x => x.UseGlobalHolidays == true);

                        if (globalHolidays == null)
                        {
                            globalHolidays = CalendarHolidayGlobalRepository.Instance.GetAll();
                        }

                        CheckGlobalHolidays(oldRules, bookings, clockNo, firstDate, lastDate, globalHolidays, booking, globalHolidaysApplicableToBookings);
                    }
                }
                else
                {
                    activeBlackoutPeriods.RemoveAll(x => x.UseGlobalHolidays == true);
                }

                // A dated period overrides the master: once any non-master period covers the date,
                // master periods are not applied to this booking.
                if (activeBlackoutPeriods.Exists(x => x.IsMaster == false))
                {
                    activeBlackoutPeriods.RemoveAll(x => x.IsMaster == true);
                }

                CheckExceptionPeriods(oldRules, bookings, clockNo, firstDate, lastDate, booking, activeBlackoutPeriods);

                // Runs after the blackout checks, so a cover-group breach can override their
                // outcome.
                CheckCoverGroupBreach(rules, oldRules, employee, booking);

                // Referred bookings skip the approval rules, so a general approval rule cannot
                // change the referral.
                if (booking.State == AbsenceBooking.AVRState.Referred)
                {
                    continue;
                }

                // The key is the booking's SemiShortAbsenceType followed by ReqType, the same form
                // as the keys CheckHSAAgainstRuleSet uses, such as HolReqType.
                var requestApprovalRule = GetSS_Rules(rules, $"{booking.SemiShortAbsenceType}ReqType");

                CheckApprovalRule(rules, oldRules, ruleCode, employee, booking, requestApprovalRule);

                // Only bookings no check has decided are approved; Referred or Denied states are
                // kept.
                if (booking.State == AbsenceBooking.AVRState.Undecided)
                {
                    booking.RecordDecision(AbsenceBooking.AVRState.Approved);
                }
            }

            return bookings;
        }

        /// <summary>
        /// Denies the booking at the first failing rule and returns. Otherwise it applies the
        /// per-type general rules, which can refer it. The oldRules parameter is not read here.
        /// </summary>
        private void CheckApprovalRule(List<SS_Rules> rules, List<Admin_Company> oldRules, int ruleCode, BasicEmployee employee, AbsenceBooking booking, SS_Rules requestApprovalRule)
        {
            // Denied when the request-type rule is missing. Value 1 needs the booking's type code
            // to be marked for self-service. Value 2 needs the code among the holiday types linked
            // to the rule set. Any other value passes.
            if (requestApprovalRule == null ||
                (requestApprovalRule.RuleValue == "1" && !new RuleMethods().IsTypeAllowed(booking)) ||
                (requestApprovalRule.RuleValue == "2" && !HolidayTypesRepository.Instance.FromSS_Rulesset(ruleCode).Exists(x => x.data.HLT_Code == booking.BkCode)))
            {
                booking.RecordDecision(AbsenceBooking.AVRState.Denied, $"{booking.LongAbsenceType.Trim()} not allowed");
                return;
            }

            // Example: FullHalfDaysOnly denies CustomFull and CustomHalf but lets other day types
            // through. FullDaysOnly allows only FullDay. FullOrMultiOnly allows FullDay or Multi.
            var maxLength = GetMaximumLength(booking.AbsenceType, rules);

            if (maxLength == SS_Rules.MaxLength.None)
            {
                booking.RecordDecision(AbsenceBooking.AVRState.Denied, $"Bookings not allowed");
                return;
            }

            if (maxLength == SS_Rules.MaxLength.FullDaysOnly && booking.DayType != AbsenceBooking.DType.FullDay)
            {
                booking.RecordDecision(AbsenceBooking.AVRState.Denied, $"Only full days allowed");
                return;
            }

            if (maxLength == SS_Rules.MaxLength.FullHalfDaysOnly)
            {
                if (booking.DayType == AbsenceBooking.DType.CustomFull || booking.DayType == AbsenceBooking.DType.CustomHalf)
                {
                    booking.RecordDecision(AbsenceBooking.AVRState.Denied, $"Custom days not allowed");
                    return;
                }
            }

            if (maxLength == SS_Rules.MaxLength.FullOrMultiOnly && booking.DayType != AbsenceBooking.DType.FullDay && booking.DayType != AbsenceBooking.DType.Multi)
            {
                booking.RecordDecision(AbsenceBooking.AVRState.Denied, $"Only full days or specific shifts allowed");
                return;
            }

            // All five calls run, but each acts only when its type matches the booking, so at most
            // one can refer it. A rule value of 1 means refer.
            CheckApprovalAbsenceType(booking, rules, AbsenceBooking.AType.Holiday, "HolGeneral", "Holidays must be approved");
            CheckApprovalAbsenceType(booking, rules, AbsenceBooking.AType.SickPaid, "SckPGeneral", "Paid sick must be approved");
            CheckApprovalAbsenceType(booking, rules, AbsenceBooking.AType.SickUnpaid, "SckUGeneral", "Unpaid sick must be approved");
            CheckApprovalAbsenceType(booking, rules, AbsenceBooking.AType.AbsencePaid, "AbsPGeneral", "Paid absence must be approved");
            CheckApprovalAbsenceType(booking, rules, AbsenceBooking.AType.AbsenceUnpaid, "AbsUGeneral", "Unpaid absence must be approved");
        }

        /// <summary>
        /// Applies group cover limits to holiday bookings. It finds the first cover group that
        /// applies to the employee and works on their shift that day. If that group's absences for
        /// the day already reach its limit for that weekday, the booking is referred or denied as
        /// the ICR rule says.
        /// </summary>
        private void CheckCoverGroupBreach(List<SS_Rules> rules, List<Admin_Company> oldRules, BasicEmployee employee, AbsenceBooking booking)
        {
            // Checked only for holidays whose holiday type has HLT_ICR set to 1; other bookings
            // return at once.
            if (booking.AbsenceType != AbsenceBooking.AType.Holiday ||
                HolidayTypesRepository.Instance.All().Count(ht => ht.data.HLT_Code == booking.BkCode && ht.data.HLT_ICR == 1) == 0)
            {
                return;
            }

            // Without an ICR rule in the rule set, cover limits are not enforced.
            var coverGroupRule = GetSS_Rules(rules, booking.SemiShortAbsenceType + "ICR");

            if (coverGroupRule == null)
            {
                return;
            }

            // The insertion order of company, then department, then sub-department groups decides
            // which matching group is used, because the loop stops at the first match.
            List<GroupCover> coverGroupCompany = new List<GroupCover>();
            coverGroupCompany.AddRange(GroupCoverRepository.Instance.GetForValidation("CMP", employee.data.CMP_Code, booking.Date));
            coverGroupCompany.AddRange(GroupCoverRepository.Instance.GetForValidation("DEP", employee.data.DEP_Code, booking.Date));
            coverGroupCompany.AddRange(GroupCoverRepository.Instance.GetForValidation("SDP", employee.data.SUB_DEP_Code, booking.Date));

            List<ShiftSets> shiftSet = ShiftSetsRepository.Instance.FromClockNumberForDates(employee.data.ClockNumber, booking.Date, booking.Date);
            Admin_Company startOfWeekSetting = Admin_CompanyRepository.Instance.GetMainRule(oldRules, "StartOfWeek");

            Dictionary<string, DayOfWeek> weekDays = new Dictionary<string, DayOfWeek>
                {
                    { "MON", DayOfWeek.Monday },
                    { "TUE", DayOfWeek.Tuesday },
                    { "WED", DayOfWeek.Wednesday },
                    { "THU", DayOfWeek.Thursday },
                    { "FRI", DayOfWeek.Friday },
                    { "SAT", DayOfWeek.Saturday },
                    { "SUN", DayOfWeek.Sunday }
                };

            // The StartOfWeek setting is matched case-insensitively against the three-letter
            // codes; a missing or unknown value falls back to Monday.
            DayOfWeek startOfWeek = startOfWeekSetting != null && weekDays.Keys.Contains(startOfWeekSetting.data.ADM_Value.ToUpper()) ? weekDays[startOfWeekSetting.data.ADM_Value.ToUpper()] : DayOfWeek.Monday;
            // Converts the date to a 1-based day within the configured week, naming GPC_Day1 to
            // GPC_Day7.
            int bookingDayNumber = (int)booking.Date.DayOfWeek - (int)startOfWeek;

            // Example with a Wednesday week start (3): Wednesday gives 0 and then 1; Tuesday (2)
            // gives -1 + 8 = 7; Sunday (0) gives -3 + 8 = 5.
            if (bookingDayNumber < 0)
            {
                bookingDayNumber = bookingDayNumber + 8;
            }
            else
            {
                bookingDayNumber++;
            }

            GroupCover activeCoverGroup = null;

            foreach (var coverGroup in coverGroupCompany)
            {
                var coverGroupcDays = GroupCoverWorkingDaysRepository.Instance.GetForGroup(coverGroup.data.GPC_Id);

                // Groups with no working-day codes are skipped.
                if (coverGroupcDays.Count == 0)
                {
                    continue;
                }
                
                // Keeps the group only if one of its working-day codes equals one of the
                // employee's shift codes that day, both trimmed.
                if (coverGroupcDays
                        .Join(shiftSet, firstItem => firstItem.data.GCW_Code.Trim(), secondItem => secondItem.data.Shift_Code.Trim(), (firstItem, secondItem) => firstItem).ToList().Count() <= 0)
                {
                    continue;
                }

                var useCoverGroup = false;

                // Even when fetched for the employee's codes, a group is used only if its level
                // code matches the employee's own code at that level. Unknown levels never match.
                switch (coverGroup.data.GPC_Level.Trim())
                {
                    case "CMP":
                        useCoverGroup = employee.data.CMP_Code.Trim() == coverGroup.data.GPC_Level_Code.Trim();
                        break;

                    case "DEP":
                        useCoverGroup = employee.data.DEP_Code.Trim() == coverGroup.data.GPC_Level_Code.Trim();
                        break;

                    case "SDP":
                        useCoverGroup = employee.data.SUB_DEP_Code.Trim() == coverGroup.data.GPC_Level_Code.Trim();
                        break;
                }

                if (useCoverGroup) { activeCoverGroup = coverGroup; break; };
            }

            // The null-conditional makes the comparison false when no group matched, so nothing is
            // recorded.
            if (activeCoverGroup?.data.GPC_Id > 0)
            {
                var absentCount = AbsenteeRecordsRepository.Instance.GetAbsenteeRecordsCountForCoverGroupCheck(booking.Date, activeCoverGroup.data.GPC_Id, activeCoverGroup.data.GPC_Level.Trim(), activeCoverGroup.data.GPC_Level_Code.Trim());
                // Reads the day's allowed absence count by reflection from the property GPC_Day
                // plus the day number. For example, day 5 reads GPC_Day5.
                var aloowedAbsentCount = (int)activeCoverGroup.data.GetType().GetProperty($"GPC_Day{bookingDayNumber}").GetValue(activeCoverGroup.data, null);
                
                // The limit counts as breached when existing absences already equal it. For
                // example, an allowance of 2 with 2 people already absent breaches it.
                if (absentCount >= aloowedAbsentCount)
                {
                    AbsenceBooking.AVRState ruleState = AbsenceBooking.AVRState.Denied;
                    // The rule value is parsed as a state name or number; the switch acts only on
                    // Referred or Denied, so other values leave the booking unchanged.
                    Enum.TryParse(coverGroupRule.RuleValue, out ruleState);

                    switch (ruleState)
                    {
                        case AbsenceBooking.AVRState.Referred:
                            // A referral is kept only when the group allows requests, shown by the
                            // character 1; otherwise it becomes a denial.
                            if (activeCoverGroup.data.GPC_AllowRequest.Equals('1'))
                                booking.RecordDecision(AbsenceBooking.AVRState.Referred, $"Group Cover {activeCoverGroup.data.GPC_Name.Trim()} limit breached. Booking referred.");
                            else
                                booking.RecordDecision(AbsenceBooking.AVRState.Denied, $"Group Cover {activeCoverGroup.data.GPC_Name.Trim()} limit breached. Booking denied as requests not allowed.");
                            break;
                        case AbsenceBooking.AVRState.Denied:
                            booking.RecordDecision(AbsenceBooking.AVRState.Denied, $"Group Cover {activeCoverGroup.data.GPC_Name.Trim()} limit breached. Booking denied.");
                            break;
                    }

                }
            }

        }

        /// <summary>
        /// Refers the booking when its type matches and the named rule exists with value 1. A
        /// missing rule or any other value does nothing.
        /// </summary>
        private void CheckApprovalAbsenceType(AbsenceBooking booking, List<SS_Rules> rules, AbsenceBooking.AType type, string ruleName, string message)
        {
            var rule = GetSS_Rules(rules, ruleName);

            if (booking.AbsenceType == type)
            {
                if (rule != null)
                {
                    if (rule.RuleValue == "1")
                    {
                        booking.RecordDecision(AbsenceBooking.AVRState.Referred, message);
                    }
                }
            }
        }

        /// <summary>
        /// Decides self-service approval for one summary without touching bookings. The type code
        /// picks the ReqType rule. Value 0 approves. Value 1 approves non-holidays, and holidays
        /// whose type has HLT_SelfService of 1. Value 2 approves holidays whose GridID is in
        /// holidayTypes.
        /// </summary>
        public bool CheckHSAAgainstRuleSet(List<SS_Rules> rules, List<HolidayTypes> holidayTypes, HsaSummary hsa)
        {
            var approved = false;

            string ruleType = "";

            if (hsa.TypeCode == "H")
            {
                ruleType = "HolReqType";
            }

            if (hsa.TypeCode == "SP")
            {
                ruleType = "SckPReqType";
            }

            if (hsa.TypeCode == "S")
            {
                ruleType = "SckUReqType";
            }

            if (hsa.TypeCode == "AP")
            {
                ruleType = "AbsPReqType";
            }

            if (hsa.TypeCode == "A")
            {
                ruleType = "AbsUReqType";
            }

            // An unrecognised type code leaves ruleType empty, so the search looks for a rule with
            // an empty type.
            var rule = rules.Find(x => x.RuleType == ruleType);

            if (rule == null)
            {
                approved = false;
                return approved;
            }

            if (rule.RuleValue == "0")
            {
                approved = true;
                return approved;
            }

            // A holiday with GridID 0 or less under value 1 falls through every branch and returns
            // false.
            if (rule.RuleValue == "1" && hsa.TypeCode == "H" && hsa.GridID > 0)
            {
                var hType = HolidayTypesRepository.Instance.FromCode(hsa.GridID);
                approved = hType.data.HLT_SelfService == 1;

                return approved;
            }

            if (rule.RuleValue == "1" && hsa.TypeCode != "H")
            {
                approved = true;
                return approved;
            }

            if (rule.RuleValue == "2" && hsa.TypeCode == "H")
            {
                approved = holidayTypes.Find(x => x.data.HLT_Code == hsa.GridID) != null;
                return approved;
            }

            return approved;

        }

        /// <summary>
        /// Handles each active blackout period. A period with SSE_AllDaysInPeriod set records a
        /// blanket outcome: 0 approve, 1 refer, 2 deny, other values nothing. It then skips the
        /// detailed rules; other periods go through CheckExceptionPeriodRules.
        /// </summary>
        private void CheckExceptionPeriods(List<Admin_Company> oldRules, List<AbsenceBooking> bookings, int clockNo, DateTime firstDate, DateTime lastDate, AbsenceBooking booking, List<SS_ExceptionPeriods> blackoutPeriods)
        {
            foreach (var blackoutPeriod in blackoutPeriods)
            {
                if (blackoutPeriod.data.SSE_AllDaysInPeriod.HasValue)
                {
                    switch (blackoutPeriod.data.SSE_AllDaysInPeriod.Value)
                    {
                        case 0:
                            booking.RecordDecision(AbsenceBooking.AVRState.Approved, "");
                            break;
                        case 1:
                            booking.RecordDecision(AbsenceBooking.AVRState.Referred, "This day falls within a blackout period");
                            break;
                        case 2:
                            booking.RecordDecision(AbsenceBooking.AVRState.Denied, "This day falls within a blackout period and so cannot be booked");
                            break;
                        default:
                            break;
                    }
                    continue;
                }
                CheckExceptionPeriodRules(oldRules, bookings, clockNo, firstDate, lastDate, booking, blackoutPeriod);
            }
        }

        /// <summary>
        /// Applies a period's notice, total-leave, consecutive-day and end-of-year rules. Each rule
        /// records its own decision, approved when its rule value is 0 and denied otherwise.
        /// </summary>
        private void CheckExceptionPeriodRules(List<Admin_Company> oldRules, List<AbsenceBooking> bookings, int clockNo, DateTime firstDate, DateTime lastDate, AbsenceBooking booking, SS_ExceptionPeriods blackoutPeriod)
        {
            var specialFromDate = blackoutPeriod.data.SSE_From_Date.GetValueOrDefault();
            var specialToDate = blackoutPeriod.data.SSE_To_Date.GetValueOrDefault();

            // A master period has no useful dates, so its window for counting stored absences is
            // widened to a fixed span.
            if (blackoutPeriod.IsMaster)
            {
                specialFromDate = new DateTime(1980, 1, 1);
                specialToDate = new DateTime(2100, 1, 1);
            }

            // Fires when fewer than the minimum days remain. Example: minimum 5 for a booking on
            // the 10th gives a cutoff of the 5th, so requesting on the 6th triggers it.
            if (blackoutPeriod.data.SSE_Min_NoticeRule != null &&
                DateTime.Now > booking.Date.AddDays(-(int)blackoutPeriod.data.SSE_Min_NoticeDays))
            {
                booking.RecordDecision(blackoutPeriod.data.SSE_Min_NoticeRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied,
                    $"Booking must be made at least {blackoutPeriod.data.SSE_Min_NoticeDays} days in advance");
            }

            // Skipped when the maximum is null or zero. Example: maximum 30 fires when the booking
            // date is more than 30 days from now.
            if (blackoutPeriod.data.SSE_Max_NoticeRule != null &&
                (blackoutPeriod.data.SSE_Max_NoticeDays != null && blackoutPeriod.data.SSE_Max_NoticeDays != 0) &&
                DateTime.Now < booking.Date.AddDays(-(int)blackoutPeriod.data.SSE_Max_NoticeDays))
            {
                booking.RecordDecision(blackoutPeriod.data.SSE_Max_NoticeRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied,
                    $"Booking cannot be made more than {blackoutPeriod.data.SSE_Max_NoticeDays} days in advance");
            }

            // do not do this check for globals
            if (!blackoutPeriod.UseGlobalHolidays)
            {
                // Total leave is ignored here for master periods; consecutive days apply to both.
                CheckExceptionPeriodTotalLeaveRule(bookings, clockNo, booking, blackoutPeriod, specialFromDate, specialToDate);
                CheckExceptionPeriodConsecutiveRule(bookings, clockNo, firstDate, lastDate, booking, blackoutPeriod);
            }

            CheckEndOfYearRule(oldRules, booking, blackoutPeriod);
        }

        /// <summary>
        /// Counts runs of consecutive days across the batch's bookings and nearby holiday and
        /// non-contracted days. Every date in the combined range is scanned, so a long run anywhere
        /// in the batch is recorded against the booking being validated, and the first breach ends
        /// the scan.
        /// </summary>
        private void CheckExceptionPeriodConsecutiveRule(List<AbsenceBooking> bookings, int clockNo, DateTime firstDate, DateTime lastDate, AbsenceBooking booking, SS_ExceptionPeriods blackoutPeriod)
        {
            if (blackoutPeriod.data.SSE_Max_ConsecutiveRule != null && blackoutPeriod.data.SSE_Max_ConsecutiveDays != null && blackoutPeriod.data.SSE_Max_ConsecutiveDays > 0)
            {
                // The search window extends the batch range by the maximum on both sides, so runs
                // that start before or end after the batch are seen.
                var eDays = EmpNonConDateRepository.Instance.GetNonContractedDays(clockNo, firstDate.Date.AddDays(-(int)blackoutPeriod.data.SSE_Max_ConsecutiveDays), lastDate.Date.AddDays((int)blackoutPeriod.data.SSE_Max_ConsecutiveDays));

                var nDays = eDays.Where(n => n.data.DateType == "NC").Select(n => ((DateTime)n.data.ShiftDate).Date).ToList();
                // Both halves of this filter test the same thing, so whatever DaysBeforeAfter is,
                // entries of type H (trimmed) or NC are kept.
                var nhDays = eDays.Where(n => (blackoutPeriod.DaysBeforeAfter && (n.data.DateType.Trim() == "H" || n.data.DateType == "NC")) || (!blackoutPeriod.DaysBeforeAfter && (n.data.DateType.Trim() == "H" || n.data.DateType == "NC"))).Select(n => new BookingValidate { _date = ((DateTime)n.data.ShiftDate).Date, _type = n.data.DateType }).ToList();
                
                // Bookings are tagged with their day-type name, so in the scan below they are
                // never treated as NC.
                nhDays.AddRange(bookings.Select(b => new BookingValidate { _date = b.Date.Date, _type = b.DayType.ToString() }));

                // Keeps one entry per date. Stored entries were added first, so on a shared date
                // the holiday or NC entry wins over the booking.
                var dateRange = nhDays.GroupBy(n => n._date).Select(g => g.First()).OrderBy(x => x._date).ToList();

                DateTime? prevDate = null;
                var count = 0;

                foreach (BookingValidate dateVal in dateRange)
                {
                    // if we count uncontracted days AND
                    // the previous & current date are not 1 day apart
                    // or the previous date is null AND
                    // the previous & current date are not 1 day apart AND the date before this date is in the lsit of Uncontracted or Holidays days
                    if (blackoutPeriod.DaysBeforeAfter && ((prevDate != null && prevDate != dateVal._date.AddDays(-1)) ||
                        (prevDate == null && (prevDate != dateVal._date.AddDays(-1) && nDays.Contains(dateVal._date.AddDays(-1))))))
                    {
                        // In DaysBeforeAfter mode the count restarts at any gap, and every date
                        // counts. Example with maximum 3: bookings Mon to Wed plus an NC Thursday
                        // reach 4 on Thursday and breach.
                        count = 0;
                    }

                    // if we dont count uncontracted days AND
                    // the current date is NOT an uncontracted OR
                    // the previous & current date are not sequential
                    if (!blackoutPeriod.DaysBeforeAfter)
                    {
                        // Without DaysBeforeAfter a gap still resets, but NC dates only link their
                        // neighbours and are not counted. The test below is true exactly when the
                        // type is not NC. Example with maximum 3: Mon to Wed booked, Thu NC, Fri
                        // booked gives 1, 2, 3, 3, 4 and breaches on Friday.
                        if (prevDate != null && prevDate != dateVal._date.AddDays(-1))
                        {
                            count = 0;
                        }

                        if (dateVal._type == "H" || dateVal._type != "NC")
                        {
                            count++;
                        }

                    }
                    else { count++; }

                    // The message names the period's dates only for non-master periods and notes
                    // when uncontracted days were counted.
                    if (count > blackoutPeriod.data.SSE_Max_ConsecutiveDays)
                    {
                        booking.RecordDecision(blackoutPeriod.data.SSE_Max_ConsecutiveRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied,
                            $"Consective days of {blackoutPeriod.data.SSE_Max_ConsecutiveDays} exceeded" + (!blackoutPeriod.IsMaster ? " between " + blackoutPeriod.data.SSE_From_Date.Value.ToShortDateString() + " and " + blackoutPeriod.data.SSE_To_Date.Value.ToShortDateString() + "." : ".") + (blackoutPeriod.DaysBeforeAfter ? " Includes uncontracted days." : String.Empty));
                        return;
                    }

                    prevDate = dateVal._date;
                }
            }
        }

        /// <summary>
        /// Caps total leave in a dated period at SSE_Max_TotalLeaveDays, counting the batch plus
        /// stored absence records and requests. Master periods are not checked.
        /// </summary>
        private void CheckExceptionPeriodTotalLeaveRule(List<AbsenceBooking> bookings, int clockNo, AbsenceBooking booking, SS_ExceptionPeriods blackoutPeriod, DateTime specialFromDate, DateTime specialToDate)
        {
            if (blackoutPeriod.data.SSE_Max_TotalLeaveRule != null && blackoutPeriod.IsMaster == false)
            {
                var count = 0;

                var absenceRecords = AbsenteeRecordsRepository.Instance.FromClockNumberForDates(clockNo, specialFromDate, specialToDate);
                var absenceRequests = AbsenteeRequestRepository.Instance.FromClockNumberForDates(clockNo, specialFromDate, specialToDate);

                // Holiday-only mode counts every holiday booking in the batch, whatever its date,
                // plus stored records and requests of type H in the window.
                if (blackoutPeriod.data.SSE_Include_Holiday_Only == 'Y')
                {
                    foreach (var bk in bookings)
                    {
                        if (bk.ShortAbsenceType == "H")
                        {
                            count++;
                        }
                    }

                    foreach (var bk in absenceRecords)
                    {
                        if (bk.data.ABR_Type.Trim() == "H")
                        {
                            count++;
                        }
                    }

                    foreach (var bk in absenceRequests)
                    {
                        if (bk.data.ABQ_Type.Trim() == "H")
                        {
                            count++;
                        }
                    }
                }
                else
                {
                    // Otherwise it counts only batch bookings inside the period's dates, plus
                    // every stored record and request in the window of any type.
                    count = bookings.Count(b => b.Date.Date >= blackoutPeriod.data.SSE_From_Date.Value && b.Date.Date <= blackoutPeriod.data.SSE_To_Date.Value);
                    count = count + absenceRecords.Count;
                    count = count + absenceRequests.Count;
                }

                // A limit of 0 means any leave breaches it, and the message says bookings are not
                // allowed.
                if (count > blackoutPeriod.data.SSE_Max_TotalLeaveDays)
                {
                    var message = "Bookings are not allowed on this blackout";

                    if (blackoutPeriod.data.SSE_Max_TotalLeaveDays > 0)
                    {
                        message = $"You have a maximum of {blackoutPeriod.data.SSE_Max_TotalLeaveDays} days" + (blackoutPeriod.data.SSE_From_Date == null || blackoutPeriod.data.SSE_To_Date == null ? "" : " on the period between " +blackoutPeriod.data.SSE_From_Date.Value.ToShortDateString() + " and " + blackoutPeriod.data.SSE_To_Date.Value.ToShortDateString());
                    }

                    booking.RecordDecision(blackoutPeriod.data.SSE_Max_TotalLeaveRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied, message);
                }
            }
        }

        /// <summary>
        /// Acts only when the booking date is in the global holiday calendar. It then applies each
        /// global-holiday period the same way CheckExceptionPeriods handles blackout periods, with
        /// global-holiday wording.
        /// </summary>
        private void CheckGlobalHolidays(List<Admin_Company> oldRules, List<AbsenceBooking> bookings, int clockNo, DateTime firstDate, DateTime lastDate, List<CalendarHolidayGlobal> globalHolidays, AbsenceBooking booking, List<SS_ExceptionPeriods> globalHolidayPeriods)
        {
            if (!globalHolidays.Exists(x => x.data.CALH_AbrDate.Date == booking.Date.Date))
            {
                return;
            }

            foreach (var globalHolidayPeriod in globalHolidayPeriods)
            {
                if (globalHolidayPeriod.data.SSE_AllDaysInPeriod.HasValue)
                {
                    switch (globalHolidayPeriod.data.SSE_AllDaysInPeriod.Value)
                    {
                        case 0:
                            booking.RecordDecision(AbsenceBooking.AVRState.Approved, "");
                            break;
                        case 1:
                            booking.RecordDecision(AbsenceBooking.AVRState.Referred, "This day is on a global holiday");
                            break;
                        case 2:
                            booking.RecordDecision(AbsenceBooking.AVRState.Denied, "This day is a global holiday and so cannot be booked");
                            break;
                        default:
                            break;
                    }
                    continue;
                }

                CheckGlobalHolidayRules(oldRules, bookings, clockNo, firstDate, lastDate, globalHolidays, booking, globalHolidayPeriod);
            }
        }

        /// <summary>
        /// Applies the same notice rules as CheckExceptionPeriodRules, then the global-holiday
        /// total, consecutive and end-of-year rules.
        /// </summary>
        private void CheckGlobalHolidayRules(List<Admin_Company> oldRules, List<AbsenceBooking> bookings, int clockNo, DateTime firstDate, DateTime lastDate, List<CalendarHolidayGlobal> globalHolidays, AbsenceBooking booking, SS_ExceptionPeriods globalHolidayPeriod)
        {
            if (globalHolidayPeriod.data.SSE_Min_NoticeRule != null &&
                DateTime.Now > booking.Date.AddDays(-(int)globalHolidayPeriod.data.SSE_Min_NoticeDays))
            {
                booking.RecordDecision(globalHolidayPeriod.data.SSE_Min_NoticeRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied,
                    $"Booking must be made at least {globalHolidayPeriod.data.SSE_Min_NoticeDays} days in advance");
            }

            if (globalHolidayPeriod.data.SSE_Max_NoticeRule != null &&
                (globalHolidayPeriod.data.SSE_Max_NoticeDays != null && globalHolidayPeriod.data.SSE_Max_NoticeDays != 0) &&
                DateTime.Now < booking.Date.AddDays(-(int)globalHolidayPeriod.data.SSE_Max_NoticeDays))
            {
                booking.RecordDecision(globalHolidayPeriod.data.SSE_Max_NoticeRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied,
                    $"Booking cannot be made more than {globalHolidayPeriod.data.SSE_Max_NoticeDays} days in advance");
            }

            CheckGlobalHolidayTotalLeaveRule(bookings, clockNo, globalHolidays, booking, globalHolidayPeriod);
            CheckGlobalHolidayConsecutiveRule(bookings, clockNo, booking, globalHolidayPeriod);
            CheckEndOfYearRule(oldRules, booking, globalHolidayPeriod);
        }

        /// <summary>
        /// Unlike the blackout version, every non-contracted entry returned is counted whatever its
        /// type, and the window is centred on this booking's date, extending by the maximum each
        /// side.
        /// </summary>
        private void CheckGlobalHolidayConsecutiveRule(List<AbsenceBooking> bookings, int clockNo, AbsenceBooking booking, SS_ExceptionPeriods globalHolidayPeriod)
        {
            if (globalHolidayPeriod.data.SSE_Max_ConsecutiveRule != null && globalHolidayPeriod.data.SSE_Max_ConsecutiveDays != null && globalHolidayPeriod.data.SSE_Max_ConsecutiveDays > 0)
            {
                var nonContractedDays = EmpNonConDateRepository.Instance.GetNonContractedDays(clockNo,
                    booking.Date.Date.AddDays(-(int)globalHolidayPeriod.data.SSE_Max_ConsecutiveDays), booking.Date.Date.AddDays((int)globalHolidayPeriod.data.SSE_Max_ConsecutiveDays)).Select(n => n.data.ShiftDate.Date).ToList();

                var dateRange = nonContractedDays.Select(n => n.Date).ToList();
                dateRange.AddRange(bookings.Select(b => b.Date.Date));
                // Duplicate dates are collapsed before sorting, so a booking on a non-contracted
                // day counts once.
                var newDateRange = dateRange.GroupBy(n => n.Date)
                    .Select(g => g.First()).ToList().OrderBy(x => x.Date).ToList();

                DateTime? prevDate = null;
                var count = 0;

                foreach (var dateVal in newDateRange)
                {
                    // Any gap of more than a day restarts the count; each date in a run adds one.
                    // Example with maximum 2: three adjacent dates breach on the third.
                    if (prevDate != null && prevDate != dateVal.Date.AddDays(-1))
                    {
                        count = 0;
                    }
                    count++;

                    if (count > globalHolidayPeriod.data.SSE_Max_ConsecutiveDays)
                    {
                        booking.RecordDecision(globalHolidayPeriod.data.SSE_Max_ConsecutiveRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied,
                            "Too many consecutive days - you can book a maximum of " + globalHolidayPeriod.data.SSE_Max_ConsecutiveDays.ToString() + (globalHolidayPeriod.IsMaster ? "." : $" on global holidays without breaks." + (globalHolidayPeriod.DaysBeforeAfter ? " This includes uncontracted days before and after." : "")));
                        return;
                    }
                    
                    prevDate = dateVal.Date;
                }
            }
        }

        /// <summary>
        /// Counts global holiday dates that have a batch booking, plus stored records and requests
        /// on any global holiday date. The calendar is not limited to this period or year.
        /// </summary>
        private void CheckGlobalHolidayTotalLeaveRule(List<AbsenceBooking> bookings, int clockNo, List<CalendarHolidayGlobal> globalHolidays, AbsenceBooking booking, SS_ExceptionPeriods globalHolidayPeriod)
        {
            if (globalHolidayPeriod.data.SSE_Max_TotalLeaveRule != null)
            {
                var bookingsCount = globalHolidays.Count(h => bookings.Exists(b => b.Date.Date == h.data.CALH_AbrDate.Date));
                var dates = globalHolidays.Select(h => h.data.CALH_AbrDate).ToList();
                var records = AbsenteeRecordsRepository.Instance.GetListForMultipleDates(clockNo, dates);

                var count = bookingsCount + records.Count();

                var reqs = AbsenteeRequestRepository.Instance.GetListForMultipleDates(clockNo, dates);

                count += reqs.Count();

                if (count > globalHolidayPeriod.data.SSE_Max_TotalLeaveDays)
                {
                    var message = "Bookings are not allowed on global holiday dates";

                    if (globalHolidayPeriod.data.SSE_Max_TotalLeaveDays > 0)
                    {
                        message = $"You have a maximum of {globalHolidayPeriod.data.SSE_Max_TotalLeaveDays} days on global holidays";
                    }

                    booking.RecordDecision(globalHolidayPeriod.data.SSE_Max_TotalLeaveRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied, message);
                }
            }
        }

        /// <summary>
        /// For periods marked ToEndOfYear, holds bookings to dates no later than the next company
        /// year end. The outcome follows SSE_Max_NoticeRule: 0 approves, anything else denies.
        /// </summary>
        private void CheckEndOfYearRule(List<Admin_Company> oldRules, AbsenceBooking booking, SS_ExceptionPeriods exceptionPeriod)
        {
            if (exceptionPeriod.ToEndOfYear)
            {
                var endOfYear = Admin_CompanyRepository.Instance.GetMainRule(oldRules, "EndOfYear");

                if (endOfYear != null)
                {
                    DateTime endDate;

                    // The setting holds day and month only, as ddMM, and the parsed date takes the
                    // current year. Example: 3103 gives 31 March this year. An unparseable value
                    // is logged and the rule skipped.
                    if (!DateTime.TryParseExact(endOfYear.data.ADM_Value, "ddMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out endDate))
                    {
                        welrobex.Common.Logging.WELROBEXLog.Error($"Invalid end of year date: {endOfYear.data.ADM_Value} for company {endOfYear.data.ADM_CMP_Code}", "Invalid end of year");
                        return;
                    }

                    // Once the current year's end has passed, next year's is used. Example:
                    // running in May with 3103 moves the limit to 31 March next year.
                    if (DateTime.Now > endDate)
                    {
                        endDate= endDate.AddYears(1);
                    }

                    if (booking.Date.Date > endDate)
                    {
                        booking.RecordDecision(exceptionPeriod.data.SSE_Max_NoticeRule == 0 ? AbsenceBooking.AVRState.Approved : AbsenceBooking.AVRState.Denied, "Booking needs to be made before " + endDate.ToShortDateString());
                    }
                }
            }
        }

        /// <summary>
        /// True when any rota for the employee on the booking date has zero contracted minutes. No
        /// rotas on that date gives false.
        /// </summary>
        private bool IsNCDBooking(BasicEmployee employee, AbsenceBooking booking)
        {
            var rotas = EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(employee.data.ClockNumber, booking.Date, booking.Date);

            foreach (var rota in rotas)
            {
                if (rota.data.Contracted_Minutes == 0)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Validation helpers for setting values and booking types; CheckApprovalRule creates one
        /// to call IsTypeAllowed.
        /// </summary>
        public class RuleMethods
        {
            public bool ValidateStartofweek(string val)
            {
                var days = "MON TUE WED THU FRI SAT SUN";
                // Contains is a case-sensitive substring test on the space-separated list, so a
                // single code such as WED passes, and so does any fragment of the list.
                return days.Contains(val);
            }

            /// <summary>
            /// Accepts only these three exact, case-sensitive phrases.
            /// </summary>
            public bool ValidateYearType(string val)
            {
                if ((val == "FIXED YEAR") || (val == "ROLLING TWELVE MONTH") || (val == "RUN FROM JOIN DATE"))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// A booking code of 0 is never allowed. Otherwise the code is looked up in the store
            /// for its absence type and needs a self-service flag of 1. Types not listed are
            /// allowed.
            /// </summary>
            public bool IsTypeAllowed(AbsenceBooking booking)
            {
                if (booking.BkCode == 0)
                {
                    return false;
                }

                switch (booking.AbsenceType)
                {
                    case AbsenceBooking.AType.Holiday:
                        return HolidayTypesRepository.Instance.FromCode(booking.BkCode).data.HLT_SelfService == 1;
                    case AbsenceBooking.AType.SickPaid:
                        return SickPaidRepository.Instance.FromCode(booking.BkCode).data.SKP_SelfService == 1;
                    case AbsenceBooking.AType.SickUnpaid:
                        return SickTypesRepository.Instance.FromCode(booking.BkCode).data.SKT_SelfService == 1;
                    case AbsenceBooking.AType.AbsencePaid:
                        return AbsencePaidRepository.Instance.FromCode(booking.BkCode).data.ABP_SelfService == 1;
                    case AbsenceBooking.AType.AbsenceUnpaid:
                        return AbsenceTypesRepository.Instance.FromCode(booking.BkCode).data.ABT_SelfService == 1;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Date and type pair used by the consecutive-day check. _type holds a stored DateType such
        /// as H or NC, or a booking's DayType name.
        /// </summary>
        public class BookingValidate
        {
            public DateTime _date { get; set; }

            public string _type { get; set; }
        }

        /// <summary>
        /// Returns the first rule with this type, so if duplicates exist the later ones are
        /// ignored. Null or empty rule sets give null, which callers treat as the rule being
        /// absent.
        /// </summary>
        public SS_Rules GetSS_Rules(List<SS_Rules> ruleset, string ruleType)
        {
            if (ruleset == null || ruleset.Count() < 1)
            {
                return null;
            }

            var _ruleSet = ruleset.FirstOrDefault(x => x.RuleType == ruleType);

            return _ruleSet;

        }
    }
}
