/*
 * Reads exception period rows for a rule set through the data layer and judges shift swap and
 * cover requests against them, returning an ExceptionRuling together with a message for the user.
 * The lookups filter by rule id, period type ("Blackout" or "ShiftSwap"), master flag and date
 * overlap, and GetShiftSwapExceptions falls back to the master row when no other row matches.
 * ValidateShiftSwapRequestExceptions runs ValidateShiftSwapRequest for each period and combines
 * the results with MakeDecision, which ranks every by-exception ruling above every plain one. The
 * consecutive-days checks split each employee's shift sets around the shift date, find the nearest
 * date on each side that breaks the run, and pass that span to IsShiftSwapAllowed. One shared
 * instance is reached through Instance, and callers can replace it.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService;
using iTimeLanguage;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository.SelfService.ShiftSwap;
using Newtonsoft.Json;
using iTimeBusinessLayer.Repository.SelfService.Employee;

namespace iTimeBusinessLayer.Repository.SelfService
{
    /// <summary>
    /// Repository for Exception Rules. These always apply to a number of other rules.
    /// </summary>
    public sealed class SS_ExceptionPeriodsRepository : ISS_ExceptionPeriodsRepository
    {
        /// <summary>
        /// Lock object used only by the Instance getter, so that two threads which both see a null
        /// instance still create just one repository.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Instance field holding the single instance of the SS_ExceptionPeriodsRepository object
        /// </summary>
        private static volatile ISS_ExceptionPeriodsRepository instance;

        /// <summary>
        /// Private constructor to protect singleton
        /// </summary>
        private SS_ExceptionPeriodsRepository() { }

        /// <summary>
        /// Gets or sets the singleton instance of the repository
        /// </summary>
        public static ISS_ExceptionPeriodsRepository Instance
        {
            get
            {
                // This first null test avoids taking the lock once the instance exists.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // This second test runs inside the lock. A thread that waited on the lock
                        // must not create a second repository after another thread has already
                        // stored one.
                        if (instance == null)
                        {
                            instance = new SS_ExceptionPeriodsRepository();
                        }
                    }
                }
                return instance;
            }
            set
            {
                // Replacing the instance changes what every later read of Instance returns,
                // including the period lookup inside ValidateShiftSwapRequestExceptions. Setting
                // null makes the next read create a fresh repository.
                instance = value;
            }
        }

        /// <summary>
        /// Returns HSA Exception records that overlap the date range, global holiday records and the master record.
        /// </summary>
        /// <param name="ruleCode"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public List<SS_ExceptionPeriods> GetHSAExceptionForRangeORMasterFallback(int ruleCode, DateTime fromDate, DateTime toDate)
        {
            // The parentheses keep the rule and Blackout filters on all three alternatives. The
            // result therefore mixes rows that overlap the range, global holiday rows whatever
            // their dates, and the master row whatever its dates, and callers must tell them
            // apart. Overlap includes both ends: a query for the 10th to the 12th matches a row
            // running from the 12th to the 20th, because 10th <= 20th and 12th >= 12th.
            return DataLayer.GetDataLayer.GetObjectList<SS_ExceptionPeriodsDTO>(customSQLString: "WHERE [SSE_SSR_Id] = @RuleCode AND [SSE_Period_Type] = @Blackout AND ((@FromDate <= [SSE_To_Date] AND @ToDate >= [SSE_From_Date]) OR [SSE_GlobalHoliday] = 'Y' OR [SSE_Master] = @isMaster)",
                parameters: new DataParameter[] {
                new DataParameter("RuleCode", ruleCode),
                new DataParameter("Blackout", "Blackout"),
                new DataParameter("FromDate", fromDate),
                new DataParameter("ToDate", toDate),
                new DataParameter("isMaster", 'Y') }).Wrap();
        }

        /// <summary>
        /// Get exception records  that overlap the date range, and are of the correct type..
        /// </summary>
        /// <param name="ruleCode"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public List<SS_ExceptionPeriods> GetExceptionsForRange(int ruleCode, DateTime fromDate, DateTime toDate, string periodType)
        {
            // Unlike the Blackout query, this one pins SSE_Master to 'N', so the master row never
            // comes back. The period type comes from the caller.
            List<DataParameter> prms = new List<DataParameter>();
            prms.Add(new DataParameter("RuleCode", ruleCode));
            prms.Add(new DataParameter("PeriodType", periodType));
            prms.Add(new DataParameter("FromDate", fromDate));
            prms.Add(new DataParameter("ToDate", toDate));
            prms.Add(new DataParameter("isMaster", 'N'));

            // Global holiday rows pass whatever their dates. Other rows pass when they share at
            // least one day with fromDate to toDate, both ends included.
            string whereCondStr = @"WHERE [SSE_SSR_Id] = @RuleCode AND [SSE_Master] = @isMaster
            AND [SSE_Period_Type] = @PeriodType
            AND ([SSE_GlobalHoliday] = 'Y' OR (@FromDate <= [SSE_To_Date] AND @ToDate >= [SSE_From_Date]))";

            return DataLayer.GetDataLayer.GetObjectList<SS_ExceptionPeriodsDTO>(customSQLString: whereCondStr, parameters: prms.ToArray()).Wrap();
        }


        /// <summary>
        /// Returns the rule's ShiftSwap rows whose From and To dates contain shiftDate (both ends
        /// included) or that are global holidays. This query has no master filter, so a master row
        /// that meets those terms comes back as well. Only when nothing matches is the master
        /// ShiftSwap row fetched and returned on its own. If that row is missing too, the empty
        /// list is returned, and ValidateShiftSwapRequestExceptions then loops over nothing and
        /// reports Allow.
        /// </summary>
        public List<SS_ExceptionPeriods> GetShiftSwapExceptions(int ruleCode,DateTime shiftdate)
        {
            List<SS_ExceptionPeriodsDTO> dtolist= DataLayer.GetDataLayer.GetObjectList<SS_ExceptionPeriodsDTO>(customSQLString: "where [SSE_SSR_Id] = @SSE_SSR_Id and [SSE_Period_Type] = @PeriodType AND ([SSE_GlobalHoliday] = 'Y' OR (@ShiftDate >= SSE_From_Date AND @ShiftDate <= SSE_To_Date))",
                parameters: new DataParameter[] {
                new DataParameter("SSE_SSR_Id", ruleCode),
                new DataParameter("ShiftDate",shiftdate),
                new DataParameter("PeriodType","ShiftSwap") });
            if (dtolist.Count== 0)
            {
                SS_ExceptionPeriods master = GetMasterShiftSwapException(ruleCode);
                if (master != null) 
                    return new List<SS_ExceptionPeriods>() { master };

            }
            return dtolist.Wrap();
        }
        /// <summary>
        /// Fetches the single master ShiftSwap row for the rule. GetShiftSwapExceptions uses it as
        /// the fallback when no dated or holiday row applies.
        /// </summary>
        internal SS_ExceptionPeriods GetMasterShiftSwapException(int ruleCode)
        {
            return DataLayer.GetDataLayer.GetObject<SS_ExceptionPeriodsDTO>(customSQLString: "WHERE SSE_SSR_Id = @ruleCode AND SSE_Master = @isMaster and SSE_Period_Type = @PeriodType",
               parameters: new DataParameter[] { new DataParameter("ruleCode", ruleCode), new DataParameter("isMaster", 'Y'), new DataParameter("PeriodType", "ShiftSwap") }).Wrap();
        }
        /// <summary>
        /// Same single-row master lookup as the ShiftSwap one, but for the Blackout period type.
        /// </summary>
        public SS_ExceptionPeriods GetMasterHSAException(int ruleCode)
        {
            return DataLayer.GetDataLayer.GetObject<SS_ExceptionPeriodsDTO>(customSQLString: "WHERE SSE_SSR_Id = @ruleCode AND SSE_Master = @isMaster and [SSE_Period_Type] = @Blackout",
               parameters: new DataParameter[] { new DataParameter("ruleCode", ruleCode), new DataParameter("isMaster", 'Y'), new DataParameter("Blackout", "Blackout") }).Wrap();
        }
        /// <summary>
        /// Gets a single Master Exception Period object
        /// </summary>
        /// <param name="ruleSet">
        /// FK to this ruleset
        /// </param>
        /// <param name="type">
        /// string of Type to be matched
        /// </param>
        /// <returns>
        /// SS_ExceptionPeriods of single matching record
        /// </returns>
        public SS_ExceptionPeriods GetMasterSS_ExceptionPeriodsForRuleSetAndType(int ruleSet, string type)
        {
            // General form of the two master lookups above: the caller picks the period type, and
            // only a row with SSE_Master = 'Y' can match.
            List<DataParameter> prms = new List<DataParameter>();
            prms.Add(new DataParameter("ruleSet", ruleSet));
            prms.Add(new DataParameter("type", type));

            string whereCondStr = @"WHERE SSE_SSR_Id = @ruleSet AND SSE_Master = 'Y' AND SSE_Period_Type = @type";

            return DataLayer.GetDataLayer.GetObject<SS_ExceptionPeriodsDTO>(customSQLString: whereCondStr, parameters: prms.ToArray()).Wrap();
        }

        /// <summary>
        /// Returns list of Non Master exception periods for a ruleset and a type
        /// </summary>
        /// <param name="ruleSet">
        /// FK to this ruleset
        /// </param>
        /// <param name="type">
        /// string of Type to be matched
        /// </param>
        /// <returns>
        /// list of SS_ExceptionPeriods objects
        /// </returns>
        public List<SS_ExceptionPeriods> GetListNonMasterSS_ExceptionPeriodsForRuleSetAndType(int ruleSet, string type)
        {
            List<DataParameter> prms = new List<DataParameter>();
            prms.Add(new DataParameter("ruleSet", ruleSet));
            prms.Add(new DataParameter("type", type));

            // Rows are grouped by the global holiday flag in ascending order and sorted by start
            // date within each group.
            string whereCondStr = @"WHERE SSE_SSR_Id = @ruleSet AND SSE_Master = 'N' AND SSE_Period_Type = @type ORDER BY SSE_GlobalHoliday ASC, SSE_From_Date ASC";

            return DataLayer.GetDataLayer.GetObjectList<SS_ExceptionPeriodsDTO>(customSQLString: whereCondStr, parameters: prms.ToArray()).Wrap();
        }

        /// <summary>
        /// Gets list of all SS_ExceptionPeriods records for a specifice rule set
        /// </summary>
        /// <param name="ruleSet">
        /// FK to this ruleset
        /// </param>
        /// <returns>
        /// List of SS_ExceptionPeriods objects
        /// </returns>
        public List<SS_ExceptionPeriods> GetListAllSS_ExceptionPeriodsForRuleSet(int ruleSet)
        {
            List<DataParameter> prms = new List<DataParameter>();
            prms.Add(new DataParameter("ruleSet", ruleSet));

            // There is no type or master filter here, so master and non-master rows of every
            // period type for the rule are all returned.
            string whereCondStr = @"WHERE SSE_SSR_Id = @ruleSet";

            return DataLayer.GetDataLayer.GetObjectList<SS_ExceptionPeriodsDTO>(customSQLString: whereCondStr, parameters: prms.ToArray()).Wrap();
        }
        /// <summary>
        /// Returns all records
        /// </summary>
        /// <returns>
        /// list of SS_ExceptionPeriods objects
        /// </returns>
        public List<SS_ExceptionPeriods> All()
        {
            // Unfiltered read of every exception period row in every rule set.
            return DataLayer.GetDataLayer.GetObjectList<SS_ExceptionPeriodsDTO>().Wrap();
        }

        /// <summary>
        /// Tries to guess a ruling from an int value. If none matches returns Allow.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public SS_ExceptionPeriods.ExceptionRuling ConvertToRuling(int val)
        {
            SS_ExceptionPeriods.ExceptionRuling rt = SS_ExceptionPeriods.ExceptionRuling.Allow; // set to Allow as default
            // A plain cast would accept any int and produce an undeclared enum value.
            // Enum.IsDefined passes only numbers equal to a declared member, so an undeclared
            // number such as 99 leaves the Allow default in place.
            if (Enum.IsDefined(typeof(SS_ExceptionPeriods.ExceptionRuling), val))
            {
                rt = (SS_ExceptionPeriods.ExceptionRuling)val;
            }
            return rt;
        }

        /// <summary>
        /// Checks which ruling is the most severe and returns that.
        /// </summary>
        /// <param name="rulingA"></param>
        /// <param name="rulingB"></param>
        /// <returns></returns>
        public SS_ExceptionPeriods.ExceptionRuling MakeDecision(SS_ExceptionPeriods.ExceptionRuling rulingA, SS_ExceptionPeriods.ExceptionRuling rulingB)
        {
            // The tests run from strongest to weakest and the first hit wins, giving the order
            // DenyByException, AskByException, AllowByException, Deny, Ask, Allow. Any
            // by-exception ruling therefore outranks every plain one: MakeDecision(Deny,
            // AllowByException) returns AllowByException. Swapping the two arguments never changes
            // the result, so the method can be folded over a list starting from Allow.
            if (rulingA == SS_ExceptionPeriods.ExceptionRuling.DenyByException || rulingB == SS_ExceptionPeriods.ExceptionRuling.DenyByException)
            {
                return SS_ExceptionPeriods.ExceptionRuling.DenyByException;
            }

            if (rulingA == SS_ExceptionPeriods.ExceptionRuling.AskByException || rulingB == SS_ExceptionPeriods.ExceptionRuling.AskByException)
            {
                return SS_ExceptionPeriods.ExceptionRuling.AskByException;
            }

            if (rulingA == SS_ExceptionPeriods.ExceptionRuling.AllowByException || rulingB == SS_ExceptionPeriods.ExceptionRuling.AllowByException)
            {
                return SS_ExceptionPeriods.ExceptionRuling.AllowByException;
            }


            if (rulingA == SS_ExceptionPeriods.ExceptionRuling.Deny || rulingB == SS_ExceptionPeriods.ExceptionRuling.Deny)
            {
                return SS_ExceptionPeriods.ExceptionRuling.Deny;
            }

            if (rulingA == SS_ExceptionPeriods.ExceptionRuling.Ask || rulingB == SS_ExceptionPeriods.ExceptionRuling.Ask)
            {
                return SS_ExceptionPeriods.ExceptionRuling.Ask;
            }

            // Reached only when neither argument is one of the five rulings tested above.
            return SS_ExceptionPeriods.ExceptionRuling.Allow;
        }

        /// <summary>
        /// Your basic high level validation.
        /// </summary>
        /// <param name="clockNo">user that this validation is for</param>
        /// <param name="ruleCode">the rule in place to match an exception period against</param>
        /// <returns>exception ruling</returns>
        public SS_ExceptionPeriods.ExceptionRuling ValidateShiftSwapRequestExceptions(int clockNo, int ruleCode, DateTime shiftDate, out string message, List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift> targetShift, iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift choosenShift)
        {
            // Gathers each period's non-empty message, so that reasons from every period reach the
            // user and not only those from the last one.
            List<String> nonconsecShift = new List<string>();
            message = string.Empty;
            // default is allow in ruling.
            SS_ExceptionPeriods.ExceptionRuling validRuling = SS_ExceptionPeriods.ExceptionRuling.Allow;
           
            // This lookup goes through Instance rather than this, so a repository installed
            // through the Instance setter supplies the periods. An empty list leaves the ruling at
            // Allow and the message empty.
            List<SS_ExceptionPeriods> exceptionPeriods = Instance.GetShiftSwapExceptions(ruleCode, shiftDate);
           
            var getWorkingDays = new List<WorkingDays>();
            // Target shifts are turned into WorkingDays records by shift code only when both the
            // target list and the chosen shift are given. Otherwise an empty list goes down, and
            // ValidateShiftSwapRequest then skips its check for an acceptor HSA record.
            if (targetShift != null && choosenShift != null)
            {
                foreach (var item in targetShift)
                {
                    var wrkday = WorkingDaysRepository.Instance.GetWorkingDayByCode(item.ShiftCode);
                    getWorkingDays.Add(wrkday);
                }
            }
            // Each period is judged on its own and the rulings are combined with MakeDecision. A
            // non-master period's AllowByException therefore outranks a plain Deny from the master
            // row.
            foreach (SS_ExceptionPeriods exItem in exceptionPeriods)
            {
                // check if shift swap is allowed for these dates. 
                validRuling = MakeDecision(validRuling, ValidateShiftSwapRequest(clockNo, shiftDate, exItem, out message, getWorkingDays, choosenShift, targetShift));
                // Every call overwrites message, so it is copied out here before the next period
                // runs.
                if (!string.IsNullOrWhiteSpace(message))
                    nonconsecShift.Add(message);
            }

            // Reasons from different periods are joined with "; ", the same separator
            // ValidateShiftSwapRequest uses within one period.
            message = string.Join("; ", nonconsecShift);
            return validRuling;
        }

        /// <summary>
        /// Returns the _WKD_Code of each working-day detail whose hours would leave less rest than
        /// the exception's SSE_Minutes_Between_Shifts against neighbouring days. The detail's start
        /// and finish are compared with the previous-day and next-day shift sets of choosenShift's
        /// clock number. choosenShift's own start and finish are compared with those of the
        /// detail's _clockNo. An empty list comes back when the details are null or empty, when
        /// choosenShift is null, or when no minimum gap is set.
        /// </summary>
        public static List<string> IsTimeInBetweenTwoShift(int clockNo, DateTime shiftDate, SS_ExceptionPeriods exception, List<WorkingDays> targetShift, iTimeBusinessLayer.Business.SelfService.Rotas.ShiftSetForSwap choosenShift, List<TempShiftDetails> shftsdetails = null, List<WorkingDaysDetailsForSHiftSwap> workingDaysDetailsForSHiftSwaps = null)
        {
            List<string> nextDayNotAvl = new List<string>();
            var groupid=CoverGroupEmpRepository.Instance.ForClockNumberOnShiftDate(clockNo, shiftDate);

            if (workingDaysDetailsForSHiftSwaps != null && choosenShift != null && workingDaysDetailsForSHiftSwaps.Count > 0)
            {
                foreach (var wrkdaydetails in workingDaysDetailsForSHiftSwaps)
                {                    
                        bool isWithinTheRanges = false;
                        // Minutes in a day. Adding this value places a time on the following day,
                        // so times on both sides of midnight can be compared on one minute scale.
                        var maxMinutes = 1440;

                        // With no minimum gap set, the detail is never flagged and the four
                        // shift-set queries below are skipped. With a gap set, _WKD_Start and
                        // _WKD_Finish must have values, because .Value is read on them.
                        if (exception.data.SSE_Minutes_Between_Shifts.HasValue)
                        {

                            // Each of these queries covers a single day: the day before or the day
                            // after shiftDate, once for the detail's employee and once for the
                            // chosen shift's employee.
                            var preDayShiftSetsofReqEmp = ShiftSetForSwapRepository.Instance.FromClockNumberForDates(wrkdaydetails._clockNo, shiftDate.AddDays(-1), shiftDate.AddDays(-1));
                            var nextDayShiftSetsofReqEmp = ShiftSetForSwapRepository.Instance.FromClockNumberForDates(wrkdaydetails._clockNo, shiftDate.AddDays(1), shiftDate.AddDays(1));
                            var PreDayShiftSetsofAccepterEmp = ShiftSetForSwapRepository.Instance.FromClockNumberForDates(choosenShift.data.ClockNo, shiftDate.AddDays(-1), shiftDate.AddDays(-1));
                            var nextDayShiftSetsofAccepterEmp = ShiftSetForSwapRepository.Instance.FromClockNumberForDates(choosenShift.data.ClockNo, shiftDate.AddDays(1), shiftDate.AddDays(1));
                            // These flags are set when the chosen shift's employee has a
                            // previous-day or next-day shift set whose start and finish both fall
                            // in hour 0. They then block some of the later comparisons.
                            var PreDayAccepterShiftSetStartNAtMid = false;
                            var nextDayAccepterShiftSetStartNAtMind = false;
                            foreach (var item in PreDayShiftSetsofAccepterEmp)
                            {
                                // Once one clash is found, the remaining comparisons for this
                                // detail are skipped. The flag is only ever set to true.
                                if (!isWithinTheRanges)
                                {
                                    // Only the hour is tested, so any time from 00:00 to 00:59
                                    // counts as midnight here.
                                    if (((item.data.Shift_StartTime.Hour * 60) == 0) || (item.data.Shift_FinishTime.Hour * 60) ==0)
                                    {
                                        if (((item.data.Shift_StartTime.Hour * 60) == 0))
                                        {
                                            if (((item.data.Shift_FinishTime.Hour * 60) == 0))
                                            {
                                                PreDayAccepterShiftSetStartNAtMid = true;
                                            }
                                        }

                                    }

                                    if (item.data.Shift_StartTime > item.data.Shift_FinishTime) //pre req shift goes through mid night
                                    {

                                        // The previous day's shift ends on shiftDate, so its
                                        // finish is moved up a day by adding 1440 and compared
                                        // with the detail's start, which is also moved up a day.
                                        // Example with a 600-minute gap: a 22:00 to 06:00 shift
                                        // gives 360 + 1440 + 600 = 2400. A 14:00 start gives 1440
                                        // + 840 = 2280, which is smaller, so the detail is
                                        // flagged. A 16:00 start gives 2400 and is not flagged.
                                        if ((item.data.Shift_FinishTime.Hour * 60) + item.data.Shift_FinishTime.Minute + maxMinutes + exception.data.SSE_Minutes_Between_Shifts.Value > (maxMinutes + (wrkdaydetails._WKD_Start.Value.Hour * 60) + wrkdaydetails._WKD_Start.Value.Minute))
                                        {
                                            isWithinTheRanges = true;
                                        }

                                    }
                                    else
                                    {
                                        // A shift that ends on the previous day keeps its finish
                                        // unmoved. Example with a 660-minute gap: a 20:00 finish
                                        // gives 1200 + 660 = 1860. A 07:00 start gives 1440 + 420
                                        // = 1860, which is not greater, so it passes; a 06:00
                                        // start gives 1800 and is flagged. A start equal to the
                                        // finish, such as 00:00 to 00:00, also lands in this
                                        // branch.
                                        if (((item.data.Shift_FinishTime.Hour * 60) + item.data.Shift_FinishTime.Minute)+ exception.data.SSE_Minutes_Between_Shifts.Value > (maxMinutes + (wrkdaydetails._WKD_Start.Value.Hour * 60) + wrkdaydetails._WKD_Start.Value.Minute))
                                        {
                                            isWithinTheRanges = true;
                                        }
                                    }
                                }
                            }
                            foreach (var item in nextDayShiftSetsofAccepterEmp)
                            {
                                if (!isWithinTheRanges)
                                {
                                    if (((item.data.Shift_StartTime.Hour * 60) == 0) || (item.data.Shift_FinishTime.Hour * 60) == 0)
                                    {
                                        if (((item.data.Shift_StartTime.Hour * 60) == 0))
                                        {
                                            if (((item.data.Shift_FinishTime.Hour * 60) == 0))
                                            {
                                                nextDayAccepterShiftSetStartNAtMind = true;
                                            }
                                        }

                                    }
                                    // Skipped while either midnight flag is set. The detail's
                                    // finish is compared with the next day's start moved up a day.
                                    // Finishing at 22:00 with a 600-minute gap gives 1320 + 600 =
                                    // 1920, so a next-day start of 07:00 (1440 + 420 = 1860) is
                                    // flagged and a start of 08:00 (1920) is not.
                                    if (!PreDayAccepterShiftSetStartNAtMid && !nextDayAccepterShiftSetStartNAtMind) {
                                        if ((wrkdaydetails._WKD_Finish.Value.Hour * 60) + wrkdaydetails._WKD_Finish.Value.Minute + exception.data.SSE_Minutes_Between_Shifts.Value > (maxMinutes + ((item.data.Shift_StartTime.Hour * 60))+ item.data.Shift_StartTime.Minute))
                                        {
                                            isWithinTheRanges = true;
                                        }
                                    }
                                }
                            }
                            foreach (var item in preDayShiftSetsofReqEmp)
                            {
                                if (!isWithinTheRanges)
                                {
                                    // These two comparisons mirror the ones above. Here the chosen
                                    // shift's start is measured against the detail employee's
                                    // previous day, and the midnight flags gate only the case that
                                    // does not cross midnight.
                                    if (item.data.Shift_StartTime > item.data.Shift_FinishTime) //pre req shift goes through mid night
                                    {
                                        if ((item.data.Shift_FinishTime.Hour * 60) + item.data.Shift_FinishTime.Minute + maxMinutes + exception.data.SSE_Minutes_Between_Shifts.Value > (maxMinutes + (choosenShift.data.Shift_StartTime.Hour * 60) + choosenShift.data.Shift_StartTime.Minute))
                                        {
                                            isWithinTheRanges = true;
                                        }

                                    }
                                    else if(!PreDayAccepterShiftSetStartNAtMid && !nextDayAccepterShiftSetStartNAtMind)
                                    {
                                        if ((item.data.Shift_FinishTime.Hour * 60) + item.data.Shift_FinishTime.Minute + exception.data.SSE_Minutes_Between_Shifts.Value > (maxMinutes + (choosenShift.data.Shift_StartTime.Hour * 60) + choosenShift.data.Shift_StartTime.Minute))
                                        {
                                            isWithinTheRanges = true;
                                        }
                                    }
                                }
                            }
                            foreach (var item in nextDayShiftSetsofReqEmp)
                            {
                                if (!isWithinTheRanges)
                                {
                                    if (!isWithinTheRanges && !isWithinTheRanges)
                                    {
                                        // The chosen shift's finish plus the gap must not pass the
                                        // start of the detail employee's next-day shift, using the
                                        // same 1440-minute offset as above.
                                        if ((choosenShift.data.Shift_FinishTime.Hour * 60) + choosenShift.data.Shift_FinishTime.Minute + exception.data.SSE_Minutes_Between_Shifts.Value > (maxMinutes + (item.data.Shift_StartTime.Hour * 60) + item.data.Shift_StartTime.Minute))
                                        {
                                            isWithinTheRanges = true;
                                        }
                                    }
                                }
                            }
                            // Each detail is reported at most once, whichever comparison flagged
                            // it.
                            if (isWithinTheRanges)
                                nextDayNotAvl.Add(wrkdaydetails._WKD_Code);
                        }
                    
                }
            }
            return nextDayNotAvl;  
            
           
        }

        /// <summary>
        /// Rule validator for a shift swap request coming from client/end user.
        /// </summary>
        /// <param name="clockNo"></param>
        /// <param name="shiftDate">Shift date applying for</param>
        /// <param name="exception">Ruling by exception</param>
        /// <param name="message">OUT message of why declined/ required</param>
        /// <param name="acceptorShift">the shifts of the recipient of this request.</param>
        /// <returns>the exception ruling</returns>
        public SS_ExceptionPeriods.ExceptionRuling ValidateShiftSwapRequest(int clockNo, DateTime shiftDate, SS_ExceptionPeriods exception, out string message, List<WorkingDays> targetShift, iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift choosenShift, List<iTimeBusinessLayer.Business.SelfService.ShiftSwap.TargetShift> acceptorShift, bool recheck = false)
        {
            // Reasons from the count, absence and notice checks are gathered here and joined at
            // the end. The global holiday, blackout and consecutive-days paths return early and do
            // not use this list.
            List<String> msgToUser = new List<string>();
            message = string.Empty;

            // set default ruling in case all tests are OK
            SS_ExceptionPeriods.ExceptionRuling rt = exception.IsMaster ? SS_ExceptionPeriods.ExceptionRuling.Allow : SS_ExceptionPeriods.ExceptionRuling.AllowByException;

            // when global holidays apply, allow unless the date is a global holiday; employees with the CALHX function are always allowed.
            if (exception.UseGlobalHolidays)
            {
                // Any FUN_Type that contains CALHX anywhere in its text counts, not only an exact
                // match.
                bool isIExtraCountryEmp = EMP2FUNCRepository.Instance.FromClockNumber(clockNo).Exists(x => x.data.FUN_Type.Contains("CALHX"));
                // The ruling returned here is plain Allow even for a non-master period, and no
                // later check runs. When the employee lacks the function and the date is a global
                // holiday, control falls through to the remaining checks.
                if ((isIExtraCountryEmp == false && CalendarHolidayGlobalRepository.Instance.GetByDate(shiftDate) == null) || isIExtraCountryEmp)
                {
                    return SS_ExceptionPeriods.ExceptionRuling.Allow;
                }
            }           

            // check if shift swap is allowed for these dates. 
            if (exception.data.SSE_AllDaysInPeriod != null)
            {
                // SSE_AllDaysInPeriod values 0, 1 and 2 map to allow, ask and deny, each in its
                // master or by-exception form. Any other value leaves the default set at the start
                // of the method.
                if (exception.data.SSE_AllDaysInPeriod == 0)
                {
                    rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Allow : SS_ExceptionPeriods.ExceptionRuling.AllowByException;
                }
                else if (exception.data.SSE_AllDaysInPeriod == 1)
                {
                    rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Ask : SS_ExceptionPeriods.ExceptionRuling.AskByException;
                }
                else if (exception.data.SSE_AllDaysInPeriod == 2)
                {
                    rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    message = "This day falls within a blackout period.";
                    // A blackout day ends the evaluation here, so none of the count or notice
                    // checks add messages.
                    return rt;
                }
               
                
            }

            string acceptanceMessage = string.Empty;            
                if (acceptorShift != null && acceptorShift.Count > 0)
                {
                    // Only the first acceptor shift's clock number is used. The ruling that comes
                    // back from the consecutive-days check is dropped, and its outcome is read
                    // from acceptanceMessage alone, which stays empty when both runs are within
                    // the limit.
                    ValidateSwiftSwapAcceptanceForConsDays(clockNo, acceptorShift[0].ClockNo, shiftDate, exception, out acceptanceMessage);
                }

              
            if (!string.IsNullOrWhiteSpace(acceptanceMessage))
            {
                // A consecutive-days message ends with a tag that starts at its first '#' (##REQ##
                // or ##ACC##). This step cuts that tail off and keeps it in result, to decide
                // whose name goes into the message.
                var result = acceptanceMessage.Substring(acceptanceMessage.IndexOf("#"), acceptanceMessage.Length - acceptanceMessage.IndexOf("#"));
                acceptanceMessage=acceptanceMessage.Replace(result, "");
                // ##REQ## names the requesting employee; any other tag names the employee on the
                // first acceptor shift.
                if (result == "##REQ##")
                {
                    var empDetailsReq = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(clockNo);
                    message = "Validation error for " + empDetailsReq.FullName + " : Rules validation error : " + acceptanceMessage;
                }
                else
                {
                    var empDetailsAcc = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(acceptorShift[0].ClockNo);
                    message = "Validation error for " + empDetailsAcc.FullName + " : Rules validation error : " + acceptanceMessage;
                }
                // The ruling returned is whatever the blackout step left, and the remaining checks
                // are skipped.
                return rt;
            }

            if (targetShift !=null && choosenShift !=null && acceptorShift !=null && targetShift.Count>0)
            {
                // Any absence record for the acceptor on the acceptor shift's own date refuses the
                // request. This check runs only when target working days, a chosen shift and
                // acceptor shifts are all present.
                if (AbsenteeRecordsRepository.Instance.FromClockNumberForDates(acceptorShift[0].ClockNo, acceptorShift[0].ShiftDate, acceptorShift[0].ShiftDate).Count !=0)
                {
                    rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    msgToUser.Add(("Declined – HSA record present at Acceptor end."));                
                }
            }

            if (exception.data.SSE_Days_In_rolling_period != null)
            {
                // The window reaches N - 1 days on each side of shiftDate, so every N-day stretch
                // that contains shiftDate fits inside it. Example with N = 7 and a shift on the
                // 10th: swaps are read from the 4th to the 16th.
                DateTime startDate = shiftDate.AddDays(-exception.data.SSE_Days_In_rolling_period.Value + 1);
                DateTime finishDate = shiftDate.AddDays(exception.data.SSE_Days_In_rolling_period.Value - 1);
                // Only the requesting employee's swaps are read, by clock number, across the whole
                // window.
                List<ShiftSwapRequest> swaps = ShiftSwapRequestRepository.Instance.GetShiftSwapsForEmployee(clockNo, startDate, finishDate);
                DateTime curDate = startDate;

                // Slides an N-day window forward one day at a time, from the window ending on
                // shiftDate to the one starting on it. In the example that is the 4th to the 10th,
                // then the 5th to the 11th, and so on up to the 10th to the 16th.
                while (curDate <= shiftDate)
                {
                    int count = swaps.Count(s => s.data.SWR_Shift_Date >= curDate && s.data.SWR_Shift_Date <= curDate.AddDays(exception.data.SSE_Days_In_rolling_period.Value - 1));
                    // A window that already holds the maximum number of swaps refuses the request.
                    // The first such window stops the scan, so the message is added only once.
                    if (count >= exception.data.SSE_Max_No_Of_Swaps_In_Period)
                    {
                        rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                        msgToUser.Add("Only " + exception.data.SSE_Max_No_Of_Swaps_In_Period.ToString() + " requests allowed in a " + exception.data.SSE_Days_In_rolling_period.ToString() + " day period.");
                        break;
                    }

                    curDate = curDate.AddDays(1);
                }
            }

            if (exception.data.SSE_Max_Requested_Shifts != null)
            {
                // Counts the possible shift swaps for the employee from 1900-01-01 onwards,
                // lowered by one when recheck is true. The swaps already processed for the
                // employee as acceptor are then subtracted, and the difference is what the message
                // reports as outstanding.
                int res=new iTimeBusinessLayer.Business.SelfService.ShiftSwap.CountPossibleShiftSwaps().FromClockNoForDate(clockNo,Convert.ToDateTime("1900-01-01"))- (recheck ? 1 : 0);
                int count = ShiftSwapRequestsHistoryRepository.Instance.GetCountOfShiftSwapsProcessedForAcceptor(clockNo);
                int mcount = res - count;
                // Reaching the maximum is enough to refuse: with a limit of 3 and 3 outstanding,
                // the request is denied.
                if (mcount >= exception.data.SSE_Max_Requested_Shifts)
                {
                    rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    msgToUser.Add("Only " + exception.data.SSE_Max_Requested_Shifts.ToString() + " outstanding requests are allowed at any one time. (You have: " + (res - count).ToString() + ").");
                }
            }

            
            // check if there is enough notice to apply for swap.
            if (exception.data.SSE_Min_NoticeDays != null)
            {
                // Compared with today's date. With 3 days' notice required on the 1st, any shift
                // before the 4th is refused and a shift on the 4th passes.
                if (System.DateTime.Today.AddDays(exception.data.SSE_Min_NoticeDays.Value) > shiftDate)
                {
                    rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    msgToUser.Add("Must give " + exception.data.SSE_Min_NoticeDays.ToString() + " days notice for any shift cover request.");
                }
            }
            

            // check if not too far into the future to make a request.
            if (exception.data.SSE_Max_NoticeDays != null)
            {
                // With a 28-day limit on the 1st, a shift on the 29th passes and one on the 30th
                // is refused.
                if (shiftDate > System.DateTime.Today.AddDays(exception.data.SSE_Max_NoticeDays.Value))
                {
                    rt = (exception.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    msgToUser.Add("Only allowed to request shift cover " + exception.data.SSE_Max_NoticeDays.ToString() + " days into the future.");
                }
            }

            // The later checks only ever set the ruling to deny, so a failed check is never
            // undone, and the message lists every reason found.
            message = string.Join("; ", msgToUser);
            
            return rt;
        }

        /// <summary>
        /// Judges whether an employee may take on a shift on shiftDate under one period. It checks
        /// the blackout setting first, then the total minutes of the given shift sets against a
        /// daily hour limit, then the minimum notice for accepting. Each failed check returns at
        /// once with its own message, so at most one reason is reported.
        /// </summary>
        public SS_ExceptionPeriods.ExceptionRuling ValidateSwiftSwapAcceptance(int clockNo, DateTime shiftDate, List<ShiftSets> shftset, SS_ExceptionPeriods exceptionPeriod, out string message)
        {
            message = string.Empty;

            SS_ExceptionPeriods.ExceptionRuling rt = exceptionPeriod.IsMaster ? SS_ExceptionPeriods.ExceptionRuling.Allow : SS_ExceptionPeriods.ExceptionRuling.AllowByException;
            if (exceptionPeriod.data.SSE_AllDaysInPeriod != null)
            {
                if (exceptionPeriod.data.SSE_AllDaysInPeriod == 0)
                {
                    rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Allow : SS_ExceptionPeriods.ExceptionRuling.AllowByException;
                }
                else if (exceptionPeriod.data.SSE_AllDaysInPeriod == 1)
                {
                    rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Ask : SS_ExceptionPeriods.ExceptionRuling.AskByException;
                }
                else if ( exceptionPeriod.data.SSE_AllDaysInPeriod == 2)
                {
                    rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    message = "This day falls within a blackout period.";
                    return rt;
                }
            }


            // The total covers only the shift sets passed in; this method reads no schedule of its
            // own.
            int totalRequestedMins = 0;

            // Calculate daily time
            foreach (var item in shftset)
            {
                // A shift set with no positive Shift_Minutes is counted by its Contracted_Minutes
                // instead.
                if (item.data.Shift_Minutes > 0)
                {
                    totalRequestedMins += item.data.Shift_Minutes;
                }
                else
                {
                    totalRequestedMins += item.data.Contracted_Minutes;
                }
            }

            if (exceptionPeriod.data.SSE_Max_Hours_Allowed_In_A_Day != null)
            {
                // Example with a 12-hour limit: sets of 480 and 310 minutes total 790, which is
                // above 720. The message then reports 13 hours and 10 minutes, from 790 / 60 = 13
                // and 790 - 780 = 10.
                if (totalRequestedMins > exceptionPeriod.data.SSE_Max_Hours_Allowed_In_A_Day * 60)
                {
                    int hrs = totalRequestedMins / 60;
                    int mins = totalRequestedMins - (hrs * 60);

                    rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    message = "Only allowed to work " + exceptionPeriod.data.SSE_Max_Hours_Allowed_In_A_Day.ToString() + " hours in a day. (You would be working " + hrs.ToString() + " hours and " + mins.ToString() + " minutes with this added shift).";
                    return rt;
                }
            }
            if (exceptionPeriod.data.SSE_Min_Acceptance_NoticeDays != null)
            {
                // Uses the same rule as the request notice check: with 2 days required on the 1st,
                // a shift on the 2nd is refused and one on the 3rd passes.
                if (System.DateTime.Today.AddDays(exceptionPeriod.data.SSE_Min_Acceptance_NoticeDays.Value) > shiftDate)
                {
                    rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                    message = "Not enough notice- must give " + exceptionPeriod.data.SSE_Min_Acceptance_NoticeDays.ToString() + " days notice for accepting a shift.";
                    return rt;
                }
            }

            return rt;
        }
        /// <summary>
        /// Checks SSE_Max_Consecutive_Shifts for both the requester and the acceptor around
        /// shiftDate. A shift set on shiftDate with start 00:00, finish 00:00 and no contracted
        /// minutes marks that employee's day as empty. If only one side has an empty day, only that
        /// side's run is checked; if neither does, both are checked, requester first; if both do,
        /// nothing is checked. A refusal message ends with ##REQ## or ##ACC##, which
        /// ValidateShiftSwapRequest uses to pick the employee it names.
        /// </summary>
        public SS_ExceptionPeriods.ExceptionRuling ValidateSwiftSwapAcceptanceForConsDays(int RequesterclockNo, int AccepterclockNo, DateTime shiftDate, SS_ExceptionPeriods exceptionPeriod, out string msg)
        {
            msg = string.Empty;
            Random random = new Random();
            SS_ExceptionPeriods.ExceptionRuling rt = exceptionPeriod.IsMaster ? SS_ExceptionPeriods.ExceptionRuling.Allow : SS_ExceptionPeriods.ExceptionRuling.AllowByException;
            bool reqStatus = false;
            bool accStatus = false;
            bool isAccSh = false;
            bool isReqSh = false;
            var reqPreShift = new List<ShiftSets>();
            var accPreShift = new List<ShiftSets>();
            var reqAftSh = new List<ShiftSets>();
            var accAftSh = new List<ShiftSets>();
            if (exceptionPeriod.data.SSE_Max_Consecutive_Shifts !=null && !string.IsNullOrWhiteSpace(exceptionPeriod.data.SSE_Max_Consecutive_Shifts.ToString()))
            {
                // The look-around window is the maximum plus a random 35 to 49 days on each side
                // of shiftDate, so its length differs between calls. Example: a maximum of 6 and a
                // draw of 40 reads shift sets from 46 days before to 46 days after.
                int reqDaysTocheck = Convert.ToInt32(exceptionPeriod.data.SSE_Max_Consecutive_Shifts + random.Next(35, 50));
                DateTime rangeStrDate = shiftDate.AddDays(-reqDaysTocheck);
                DateTime rangeEnDate = shiftDate.AddDays(reqDaysTocheck);
                var shftSetOfAcc = ShiftSetsRepository.Instance.FromClockNumberForDates(AccepterclockNo, rangeStrDate, rangeEnDate);

                foreach (var item in ShiftSetsRepository.Instance.FromClockNumberForDates(RequesterclockNo, rangeStrDate, rangeEnDate))
                {
                    // Rows are split by their position relative to the first row dated shiftDate:
                    // everything before it goes to the before list and everything after it to the
                    // after list. The split follows dates only when the repository returns rows in
                    // date order. Rows dated shiftDate go into neither list.
                    if (!isReqSh && item.data.ShiftDate != shiftDate)
                    {
                        reqPreShift.Add(item);
                    }
                    else if (isReqSh && item.data.ShiftDate != shiftDate)
                    {
                        reqAftSh.Add(item);

                    }
                    if (item.data.ShiftDate == shiftDate)
                    {
                        isReqSh = true;
                        int stShTime = item.data.Shift_StartTime.Minute + (item.data.Shift_StartTime.Hour * 60);
                        int flsTime = item.data.Shift_FinishTime.Minute + (item.data.Shift_FinishTime.Hour * 60);
                        int cntrMin = item.data.Contracted_Minutes;
                        // Start, finish and contracted minutes all at zero mark the day as empty
                        // for the requester.
                        if (stShTime == 0 && flsTime == 0 && cntrMin == 0)
                        {
                            reqStatus = true;
                        }
                    }
                }
                 
                foreach (var item in shftSetOfAcc)
                {
                    if (!isAccSh && item.data.ShiftDate != shiftDate)
                    {
                        accPreShift.Add(item);

                    }
                    else if (isAccSh && item.data.ShiftDate != shiftDate)
                    {
                        accAftSh.Add(item);

                    }
                    if (item.data.ShiftDate == shiftDate)
                    {
                            isAccSh = true;
                        int stShTime = item.data.Shift_StartTime.Minute + (item.data.Shift_StartTime.Hour * 60);
                        int flsTime = item.data.Shift_FinishTime.Minute + (item.data.Shift_FinishTime.Hour * 60);
                        int cntrMin = item.data.Contracted_Minutes;
                        if (stShTime == 0 && flsTime == 0 && cntrMin == 0)
                        {
                            accStatus = true;
                        }
                    }
                }
                if (reqStatus && !accStatus)
                {
                    // Only the requester has an empty day, so only the requester's run around
                    // shiftDate is measured.
                    DateTime shftDateConDaysPre = checkIfshiftSwapIsAllowedForPrevDays(reqPreShift, shiftDate);
                    DateTime shftDateConDaysAfter = checkIfshiftSwapIsAllowedForAfterDays(reqAftSh, shiftDate);
                    // The run is made of the days strictly between the nearest break before and
                    // the nearest break after. Example: breaks on the 3rd and the 9th give the 4th
                    // to the 8th, five days, which passes a maximum of 5 and fails a maximum of 4.
                    if (!IsShiftSwapAllowed(shftDateConDaysPre.AddDays(1), shftDateConDaysAfter.AddDays(-1), exceptionPeriod.data.SSE_Max_Consecutive_Shifts))
                    {
                        rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                        msg = "Only " + exceptionPeriod.data.SSE_Max_Consecutive_Shifts.ToString() + " consecutive days are allowed to be scheduled. ##REQ##";
                        return rt;
                    }
                }
                else if (accStatus && !reqStatus)
                {
                    // Only the acceptor has an empty day, so the acceptor's lists are measured and
                    // a refusal is tagged ##ACC##.
                    DateTime shftDateConDaysPre = checkIfshiftSwapIsAllowedForPrevDays(accPreShift, shiftDate);
                    DateTime shftDateConDaysAfter = checkIfshiftSwapIsAllowedForAfterDays(accAftSh, shiftDate);
                    if (!IsShiftSwapAllowed(shftDateConDaysPre.AddDays(1), shftDateConDaysAfter.AddDays(-1), exceptionPeriod.data.SSE_Max_Consecutive_Shifts))
                    {
                        rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                        msg = "Only " + exceptionPeriod.data.SSE_Max_Consecutive_Shifts.ToString() + " consecutive days are allowed to be scheduled. ##ACC##";
                        return rt;
                    }
                }else if(!reqStatus && !accStatus)
                {
                    // Neither day is empty, so both runs are measured, requester first.
                    DateTime shftDateConDaysPre = checkIfshiftSwapIsAllowedForPrevDays(reqPreShift, shiftDate);
                    DateTime shftDateConDaysAfter = checkIfshiftSwapIsAllowedForAfterDays(reqAftSh, shiftDate);
                    if (!IsShiftSwapAllowed(shftDateConDaysPre.AddDays(1), shftDateConDaysAfter.AddDays(-1), exceptionPeriod.data.SSE_Max_Consecutive_Shifts))
                    {
                        rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                        msg = "Only " + exceptionPeriod.data.SSE_Max_Consecutive_Shifts.ToString() + " consecutive days are allowed to be scheduled. ##REQ##";
                        return rt;
                    }
                    // Reached only when the requester's run passed. The acceptor's run is measured
                    // next, with the acceptor's own lists.
                    shftDateConDaysPre = checkIfshiftSwapIsAllowedForPrevDays(accPreShift, shiftDate);
                    shftDateConDaysAfter = checkIfshiftSwapIsAllowedForAfterDays(accAftSh, shiftDate);
                    if (!IsShiftSwapAllowed(shftDateConDaysPre.AddDays(1), shftDateConDaysAfter.AddDays(-1), exceptionPeriod.data.SSE_Max_Consecutive_Shifts))
                    {
                        rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                        msg = "Only " + exceptionPeriod.data.SSE_Max_Consecutive_Shifts.ToString() + " consecutive days are allowed to be scheduled. ##ACC##";
                        return rt;
                    }
                }


            }
            // Also reached when both employees have an empty day, which leaves the default allow
            // ruling.
            return rt;
        }
        /// <summary>
        /// Acceptor-only form of the consecutive-days check. The acceptor's run around shiftDate is
        /// measured whatever the acceptor has on that date, and a refusal message carries no tag.
        /// </summary>
        public SS_ExceptionPeriods.ExceptionRuling ValidateSwiftCoverAcceptanceForConsDays(int RequesterclockNo, int AccepterclockNo, DateTime shiftDate, SS_ExceptionPeriods exceptionPeriod, out string msg)
        {
            msg = string.Empty;
            Random random = new Random();
            SS_ExceptionPeriods.ExceptionRuling rt = exceptionPeriod.IsMaster ? SS_ExceptionPeriods.ExceptionRuling.Allow : SS_ExceptionPeriods.ExceptionRuling.AllowByException;
            bool isAccSh = false;
            var accPreShift = new List<ShiftSets>();
            var accAftSh = new List<ShiftSets>();
            if (exceptionPeriod.data.SSE_Max_Consecutive_Shifts != null && !string.IsNullOrWhiteSpace(exceptionPeriod.data.SSE_Max_Consecutive_Shifts.ToString()))
            {
                // Uses the same randomly widened window as the swap check, from the maximum plus
                // 35 to 49 days on each side.
                int reqDaysTocheck = Convert.ToInt32(exceptionPeriod.data.SSE_Max_Consecutive_Shifts + random.Next(35, 50));
                DateTime rangeStrDate = shiftDate.AddDays(-reqDaysTocheck);
                DateTime rangeEnDate = shiftDate.AddDays(reqDaysTocheck);
                foreach (var item in ShiftSetsRepository.Instance.FromClockNumberForDates(AccepterclockNo, rangeStrDate, rangeEnDate))
                {
                    if (!isAccSh && item.data.ShiftDate != shiftDate)
                    {
                        accPreShift.Add(item);

                    }
                    else if (isAccSh && item.data.ShiftDate != shiftDate)
                    {
                        accAftSh.Add(item);
                    }
                    if (item.data.ShiftDate == shiftDate)
                    {
                        isAccSh = true;
                    }
                }
              
                    DateTime shftDateConDaysPre = checkIfshiftSwapIsAllowedForPrevDays(accPreShift, shiftDate);
                    DateTime shftDateConDaysAfter = checkIfshiftSwapIsAllowedForAfterDays(accAftSh, shiftDate);
                    // With no break found on either side, the span reaches from the start to the
                    // end of the calendar, and IsShiftSwapAllowed refuses it.
                    if (!IsShiftSwapAllowed(shftDateConDaysPre.AddDays(1), shftDateConDaysAfter.AddDays(-1), exceptionPeriod.data.SSE_Max_Consecutive_Shifts))
                    {
                        rt = (exceptionPeriod.IsMaster) ? SS_ExceptionPeriods.ExceptionRuling.Deny : SS_ExceptionPeriods.ExceptionRuling.DenyByException;
                        msg = "Only " + exceptionPeriod.data.SSE_Max_Consecutive_Shifts.ToString() + " consecutive days are allowed to be scheduled.";
                        return rt;
                    }

            }
            return rt;
        }
        /// <summary>
        /// Tells whether another row of the same rule set and period type, with a different SSE_Id,
        /// is already flagged as a global holiday. Passing the id of the row being edited keeps
        /// that row from matching itself.
        /// </summary>
        public bool CheckSS_ExceptionPeriodsGlobalHolidayAndTypeExists(int id, int ruleSet, string type)
        {
            List<DataParameter> prms = new List<DataParameter>();
            prms.Add(new DataParameter("id", id));
            prms.Add(new DataParameter("ruleSet", ruleSet));
            prms.Add(new DataParameter("type", type));

            string whereCondStr = @"WHERE SSE_Id <> @id AND SSE_SSR_Id = @ruleSet AND SSE_Period_Type = @type AND SSE_GlobalHoliday = 'Y'";

            int checkCount = DataLayer.GetDataLayer.GetCount<SS_ExceptionPeriodsDTO>(customSQLString: whereCondStr, parameters: prms.ToArray());
            if (checkCount != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Walks the before list from the latest date backwards and returns the first date that
        /// breaks the run, or DateTime.MinValue when none does. For a date with a single row, it
        /// breaks the run only when the employee has no swap request on it and the row is all zero
        /// or an absence exists.
        /// </summary>
        public DateTime checkIfshiftSwapIsAllowedForPrevDays(List<ShiftSets> PreShiftset, DateTime shiftDate)
        {
            DateTime preDate = DateTime.MinValue;
            // A date with several rows is visited once per row. Every visit gives the same answer,
            // so only the first visit can decide.
            foreach (var shift in PreShiftset.OrderByDescending(p => p.data.ShiftDate))
            {
                var shiftDateMins = PreShiftset.Where(n => n.data.ShiftDate == shift.data.ShiftDate);
                // A swap request on the date makes the employee count as working that day,
                // whatever the rows show.
                var shiftDate1 = iTimeBusinessLayer.Repository.SelfService.ShiftSwap.ShiftSwapRequestRepository.Instance.GetShiftSwapsForEmployee(shift.data.ClockNo, shift.data.ShiftDate, shift.data.ShiftDate);
                if (shiftDateMins.Count() > 1)
                {
                    List<AbsenteeRecords> iAllExceptions = AbsenteeRecordsRepository.Instance.FromClockNumberForDates(shift.data.ClockNo, shift.data.ShiftDate, shift.data.ShiftDate);
                    var shiftDateMinsForAfterDate = shiftDateMins.Where(n => {
                        if (n.data.ShiftDate == n.data.ShiftDate && (n.data.Shift_StartTime.Minute + (n.data.Shift_StartTime.Hour * 60)) == 0
                                     && (n.data.Shift_FinishTime.Minute + (n.data.Shift_FinishTime.Hour * 60)) == 0)
                        { return true; }
                        else
                        { return false; }

                    });
                    // A multi-row date breaks the run when every row has an absence or every row
                    // is midnight to midnight, and the employee has no swap request on that date.
                    if ((shiftDateMins.Count() == iAllExceptions.Count || shiftDateMins.Count() == shiftDateMinsForAfterDate.Count()) && shiftDate1.Count == 0)
                    {
                        preDate = shift.data.ShiftDate;
                        break;
                    }

                }
                else
                {

                    int stShTime = shift.data.Shift_StartTime.Minute + (shift.data.Shift_StartTime.Hour * 60);
                    int flsTime = shift.data.Shift_FinishTime.Minute + (shift.data.Shift_FinishTime.Hour * 60);
                    int cntrMin = shift.data.Contracted_Minutes;
                    if (shiftDate1.Count == 0)
                    {
                        if ((stShTime == 0 && flsTime == 0 && cntrMin == 0) || AbsenteeRecordsRepository.Instance.CheckIfAbsenteeExist(shift.data.ClockNo, shift.data.ShiftDate))
                        {
                            preDate = shift.data.ShiftDate;
                            break;
                        }
                    }
                }
            }
            // The callers add one day to this result to get the run's start, so with no break
            // before shiftDate the run reaches back to the start of the calendar.
            return preDate;
        }
        /// <summary>
        /// Same rules as the "before" search, but walking forward. It takes the first matching date
        /// in list order, so the list must be in ascending date order. It returns DateTime.MaxValue
        /// when no such date is found, as the run then goes on past the dates examined.
        /// </summary>
        public DateTime checkIfshiftSwapIsAllowedForAfterDays(List<ShiftSets> AfterShiftset, DateTime shiftDate)
        {
            DateTime preDate = DateTime.MaxValue;
            
            foreach (var shift in AfterShiftset)
            {
                var shiftDateMins = AfterShiftset.Where(n => n.data.ShiftDate == shift.data.ShiftDate);
                // As in the backward search, a swap request on the date keeps that date in the
                // run.
                var shiftDate1 = iTimeBusinessLayer.Repository.SelfService.ShiftSwap.ShiftSwapRequestRepository.Instance.GetShiftSwapsForEmployee(shift.data.ClockNo, shift.data.ShiftDate, shift.data.ShiftDate);
                if (shiftDateMins.Count() > 1)
                {
                    List<AbsenteeRecords> iAllExceptions = AbsenteeRecordsRepository.Instance.FromClockNumberForDates(shift.data.ClockNo, shift.data.ShiftDate, shift.data.ShiftDate);
                    var shiftDateMinsForAfterDate = shiftDateMins.Where(n => {
                        if (n.data.ShiftDate == n.data.ShiftDate && (n.data.Shift_StartTime.Minute + (n.data.Shift_StartTime.Hour * 60)) == 0
                                     && (n.data.Shift_FinishTime.Minute + (n.data.Shift_FinishTime.Hour * 60)) == 0)
                        { return true; }
                        else
                        { return false; }

                    });
                    if ((shiftDateMins.Count() == iAllExceptions.Count || shiftDateMins.Count() == shiftDateMinsForAfterDate.Count()) && shiftDate1.Count == 0)
                    {
                        preDate = shift.data.ShiftDate;
                        break;
                    }

                }
                else
                {

                    int stShTime = shift.data.Shift_StartTime.Minute + (shift.data.Shift_StartTime.Hour * 60);
                    int flsTime = shift.data.Shift_FinishTime.Minute + (shift.data.Shift_FinishTime.Hour * 60);
                    int cntrMin = shift.data.Contracted_Minutes;
                    if (shiftDate1.Count == 0)
                    {
                        if ((stShTime == 0 && flsTime == 0 && cntrMin == 0) || AbsenteeRecordsRepository.Instance.CheckIfAbsenteeExist(shift.data.ClockNo, shift.data.ShiftDate))
                        {
                            preDate = shift.data.ShiftDate;
                            break;
                        }

                    }

                }
            }
            return preDate;
        }

        /// <summary>
        /// Counts the days from startdate to finishdate, both included, and allows the run when
        /// that count is at most mindays. Example: the 4th to the 8th gives 4 + 1 = 5 days, which
        /// is allowed for mindays 5. When mindays is null the lifted comparison is false and the
        /// run is allowed.
        /// </summary>
        public bool IsShiftSwapAllowed(DateTime startdate, DateTime finishdate,int? mindays)
        {
            if(startdate==DateTime.MinValue && finishdate==DateTime.MinValue)
            {
                return false;
            }
            // TotalDays of the difference is rounded to the nearest whole number before the extra
            // day is added for the inclusive end.
            var result = Convert.ToInt32((finishdate - startdate).TotalDays) + 1;
            // A span taken from the MinValue and MaxValue sentinels comes to several million days,
            // so it exceeds any realistic limit and is refused.
            if (result > mindays)
            {
                return false;
            }
            return true;
        }
    }
}
