/*
 * Builds a default working day for one employee and shift date. It resolves the shift code, from
 * the rota when none is given, and decides whether the day still needs creating. It then works out
 * the minutes and pay rate and writes activity records, a daily record and a shift record.
 * CreateDefaultDay copies the caller's settings into the shared Settings field under a lock, and
 * every private helper reads and updates that field, so the helpers only make sense in the order
 * CreateDefaultDay calls them. DefaultDay splits the day into NewDaySettings segments, cutting out
 * breaks when the minute count is zero, and saves each segment as one activity record. The shift
 * record is written last, from the start, finish and minutes reported for the activity records of
 * the shift.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Reached through the Instance property; the private constructor means no other code can
    /// create one.
    /// </summary>
    public sealed class CreateDayProcessingRepository : ICreateDayProcessingRepository
    {
        /// <summary>
        /// Input for CreateDefaultDay, passed by value. An empty ShiftCode is filled from RotaCode,
        /// and a default ShiftTimeStart or ShiftTimeFinish means the working day's own time is
        /// kept. Minutes of -1 asks for the working day's contracted hours, 0 sends the day through
        /// break splitting, and a positive value fixes the day's length from the working day's
        /// start.
        /// </summary>
        public struct CreateDaySettings
        {
            public int ClockNo;
            public DateTime ShiftDate;
            public string ShiftCode;
            /// <summary>
            /// Day types H, A and S let CreateDefaultDay_CheckToProcess go ahead even when a shift
            /// record with activities exists; the value is also written to each activity record's
            /// query field.
            /// </summary>
            public char DayType;
            public string RotaCode;
            public DateTime FirstShiftTimeStart;
            public DateTime ShiftTimeStart;
            public DateTime ShiftTimeFinish;
            public DateTime ToleranceBefore;
            public DateTime ToleranceAfter;
            public int SequenceNo;
            /// <summary>
            /// When set, MinutesAdjustHalfDay halves a positive Minutes with integer division, so
            /// 480 becomes 240 and 455 becomes 227.
            /// </summary>
            public bool HalfDay;
            internal int Minutes;
            internal decimal PayRate;
            internal string CostCentreCode;
            internal string ActivityCode;
        }

        /// <summary>
        /// One time segment of the day, saved as one activity record. BreakCode 0 marks a work
        /// segment; a non-zero code marks a break, saved with type "b" instead of "D".
        /// </summary>
        internal struct NewDaySettings
        {
            internal DateTime Start;
            internal DateTime Finish;
            internal string CostCentreCode;
            internal string ActivityCode;
            internal int BreakCode;
            /// <summary>
            /// '\0' or 'X'. For work segments DefaultDay_CreateActivityRecords replaces it from the
            /// day's activity, so only break segments keep the value set here.
            /// </summary>
            internal char Contracted;
            internal decimal Rate;
        }

        /// <summary>
        /// Volatile so the double-checked null test in Instance sees an object fully constructed by
        /// another thread.
        /// </summary>
        private static volatile ICreateDayProcessingRepository instance;
        private static object syncRoot = new object();
        /// <summary>
        /// Guards Settings: the single shared instance keeps one Settings field that every helper
        /// reads and writes, so overlapping CreateDefaultDay calls would otherwise mix two
        /// employees' values.
        /// </summary>
        private readonly object settingsLock = new object();

        /// <summary>
        /// Working copy of the caller's settings; helpers fill in ShiftCode, Minutes, PayRate and
        /// the cost-centre and activity codes as the run proceeds.
        /// </summary>
        private CreateDaySettings Settings;

        private CreateDayProcessingRepository() { }

        public static ICreateDayProcessingRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Tested again inside the lock because another thread may have created the
                        // instance between the first test and taking the lock.
                        if (instance == null)
                            instance = new CreateDayProcessingRepository();
                    }
                }
                return instance;
            }
            set
            {
                // Replaces the shared instance without locking; assigning null makes the next read
                // build a fresh repository.
                instance = value;
            }
        }

        /// <summary>
        /// A true dayType skips the contracted-hours lookup and leaves Minutes as given. Nothing is
        /// written unless the employee exists, the day passes CreateDefaultDay_CheckToProcess and
        /// the shift code names a working day.
        /// </summary>
        public void CreateDefaultDay(CreateDaySettings settings, bool dayType)
        {
            lock (settingsLock)
            {
                // Struct assignment copies the value, so changes made by the helpers never reach
                // the caller's settings.
                Settings = settings;
                Employees employee = new Employees(Settings.ClockNo);
                // Have to get the shiftcode from the RotaCode - we assume that all employees
                //   with an Auto create will have
                if (settings.ShiftCode == "")
                {
                    CreateDefaultDay_SetShiftCode();
                }
                // The shift code must already be resolved here, because the check looks up shift
                // records by Settings.ShiftCode.
                if (employee.HasData() && CreateDefaultDay_CheckToProcess())
                {
                    // Adjust half day
                    MinutesAdjustHalfDay();
                    // Do we have a working day
                    if (CreateDefaultDay_WorkingDaysSetMinutes(dayType))
                    {
                        // Check for RSASlot and ACTMON
                        CreateDefaultDay_SetPayRate(employee);
                        // CC/ACT
                        CreateDefaultDay_SetCostCentreCodeActivityCode(employee);
                        // Create the Default Day
                        DefaultDay();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when all of these hold: a working-day shift record exists for the
        /// clock number, date and shift code, the day type is not H, A or S, and the first record
        /// returned already counts activities. In every other case, including no records at all,
        /// the day is processed.
        /// </summary>
        private bool CreateDefaultDay_CheckToProcess()
        {
            bool result = false;

            List<Shift_RecordsWorkingDays> shifts = Shift_RecordsRepository.Instance.GetListAllShiftRecordsWorkingDaysForClockNoAndShiftDateAndWKDCode(
                Settings.ClockNo,
                Settings.ShiftDate,
                Settings.ShiftCode
                );
            if (shifts != null && shifts.Count > 0 &&
                Settings.DayType != 'H' && Settings.DayType != 'A' && Settings.DayType != 'S')
            {

                if (shifts[0].data.Activity_Count == 0)
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Minutes of -1 counts as not supplied and is replaced by the working day's contracted
        /// hours, which are held as a time of day. For example, 07:30 gives 450 minutes, or 225
        /// after half-day halving. The return value only says whether the shift code names a
        /// working day, whatever happened to Minutes.
        /// </summary>
        private bool CreateDefaultDay_WorkingDaysSetMinutes(bool dayType)
        {
            WorkingDays workingDays = new WorkingDays(Settings.ShiftCode);
            if (workingDays.HasData() && !dayType && Settings.Minutes == -1)
            {
                Settings.Minutes = (int)(workingDays.data.WKD_Contracted_Hours.Value.TimeOfDay.TotalMinutes);
                // Adjust half day
                MinutesAdjustHalfDay();
            }
            return workingDays.HasData();
        }

        /// <summary>
        /// Picks the rota's shift for the shift date by cycling through its days from ROT_Date.
        /// Example: ten days after ROT_Date with ROT_Days 7 gives 10 % 7 + 1 = 4, so the rota day
        /// numbered 4 supplies the shift code. Dates before ROT_Date are moved up to it and so use
        /// day 1.
        /// </summary>
        private void CreateDefaultDay_SetShiftCode()
        {
            Rotas rota = new Rotas(Settings.RotaCode);
            if (rota.HasData())
            {
                DateTime checkDate = Settings.ShiftDate;
                if (rota.data.ROT_Date > checkDate)
                {
                    checkDate = rota.data.ROT_Date.Value;
                }
                // With ROT_Date null both comparisons are false, so no shift code is set.
                if (checkDate >= rota.data.ROT_Date)
                {
                    int count = ((TimeSpan)(checkDate - rota.data.ROT_Date)).Days;
                    int shiftCount = 0;
                    // When ROT_Days is null or zero shiftCount stays 0 and only a rota day
                    // numbered 0 can match; if nothing matches, ShiftCode stays empty.
                    if (rota.data.ROT_Days > 0)
                    {
                        shiftCount = count % rota.data.ROT_Days.Value + 1;
                    }
                    foreach (WorkingRotaDays wkd in WorkingRotaDaysRepository.Instance.GetWorkingRotaDaysListForRota(Settings.RotaCode))
                    {
                        if (wkd.data.WRD_No == shiftCount)
                        {
                            Settings.ShiftCode = wkd.data.WRD_Shift;
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Starts from the employee's hourly rate, or 0 when it is null, and lets EMP_Pay_Select
        /// pick a replacement. 'C' takes the cost centre's rate, 'A' the activity's rate and 'P'
        /// the first active slot rate for the shift, clock number and date. A replacement is
        /// applied only when its source is found, so a missing cost centre, activity or slot keeps
        /// the hourly rate.
        /// </summary>
        private void CreateDefaultDay_SetPayRate(Employees employee)
        {
            // Default
            Settings.PayRate = employee.data.EMP_Hourly_Rate ?? 0;

            // CostCentre
            if (employee.data.EMP_Pay_Select == 'C' &&
                !string.IsNullOrWhiteSpace(employee.data.EMP_CC_Code))
            {
                CostCentres costCentre = new CostCentres(employee.data.EMP_CC_Code);
                if (costCentre.HasData())
                {
                    Settings.PayRate = costCentre.data.CC_Rate ?? 0;
                }
            }

            // Activity
            if (employee.data.EMP_Pay_Select == 'A' &&
                !string.IsNullOrWhiteSpace(employee.data.EMP_ACT_Code))
            {
                Activities activity = new Activities(employee.data.EMP_ACT_Code);
                if (activity.HasData())
                {
                    Settings.PayRate = activity.data.ACT_Rate ?? 0;
                }
            }

            // RSA - Run once for a clock# for that day - default to 1st entry
            if (employee.data.EMP_Pay_Select == 'P')
            {
                List<isys_itime_RSA2_ActiveSlotPayRate> slots = welrobex_itime_RSA2_ActiveSlotPayRateRepository.Instance.GetRSASlotPayRate(
                    Settings.ShiftCode,
                    Settings.ClockNo,
                    Settings.ShiftDate
                    );
                if (slots != null && slots.Count > 0)
                {
                    Settings.PayRate = slots[0].data.PRA_Rate_1;
                }
            }
        }

        /// <summary>
        /// Null codes become empty strings, so the work segments carry a string code.
        /// </summary>
        private void CreateDefaultDay_SetCostCentreCodeActivityCode(Employees employee)
        {
            Settings.CostCentreCode = employee.data.EMP_CC_Code ?? "";
            Settings.ActivityCode = employee.data.EMP_ACT_Code ?? "";
        }

        /// <summary>
        /// Returns true when the working day exists and records were written, and false when the
        /// shift code has no working day, in which case nothing is saved. The segments are saved as
        /// activity records first. The daily record and then the shift record follow, because the
        /// shift record reads its times from the activity records for the shift.
        /// </summary>
        private bool DefaultDay()
        {
            bool result = false;

            List<NewDaySettings> newDays = new List<NewDaySettings>();

            // Here we will build the Settings.Start / Finish and put them in a list as we may have breaks etc

            // Get the working day
            WorkingDays wkd = new WorkingDays(Settings.ShiftCode);
            if (wkd.HasData())
            {
                DateTime start;
                DateTime finish;
                // Calculate Start - Finish
                DefaultDay_CalculateStartFinish(wkd, out start, out finish);

                NewDaySettings addDay = new NewDaySettings()
                {
                    Start = start,
                    Finish = finish,
                    CostCentreCode = Settings.CostCentreCode,
                    ActivityCode = Settings.ActivityCode,
                    BreakCode = 0,
                    Contracted = '\0',
                    Rate = Settings.PayRate,
                };


                // Do we have a contracted day or minutes to create
                if (Settings.Minutes == 0)
                {
                    // No minutes, so check for breaks or paylink statements etc
                    if (!DefaultDay_ProcessBreaks(newDays, addDay, finish))
                    {
                        // No break fell inside the day, so the unsplit span is saved as a single
                        // segment.
                        newDays.Add(addDay);
                    }
                }
                else
                {
                    newDays.Add(addDay);
                }

                // Create Activity Records
                DefaultDay_CreateActivityRecords(newDays);

                // Create Daily Records
                DefaultDay_CreateDailyRecord();

                // Update or Create ShiftRecord
                DefaultDay_UpdateOrCreateShiftRecord();


                result = true;

            }


            return result;
        }

        /// <summary>
        /// Anchors the day on the shift date, or on the finish date of the first activity record
        /// returned when that date is later. A positive Minutes puts the start at the working day's
        /// start time and the finish that many minutes later; for example, 22:00 plus 480 ends at
        /// 06:00 the next day. Otherwise the working day's own start and finish are used.
        /// Non-default ShiftTimeStart and ShiftTimeFinish then replace the times of day.
        /// </summary>
        private void DefaultDay_CalculateStartFinish(WorkingDays wkd, out DateTime start, out DateTime finish)
        {
            List<ActivityRecords> activities = ActivityRecordsRepository.Instance.GetListActivityRecordsClockNoShiftDateForShiftReverse(
                Settings.ClockNo,
                Settings.ShiftDate,
                Settings.ShiftCode
                );

            DateTime baseDate = Settings.ShiftDate;
            if (activities != null && activities.Count > 0 && activities[0].data.ACR_Finish_Date != null && activities[0].data.ACR_Finish_Date > Settings.ShiftDate)
            {
                baseDate = activities[0].data.ACR_Finish_Date.Value;
            }

            start = default(DateTime);
            finish = default(DateTime);

            if (Settings.Minutes > 0)
            {
                // Start & Finish needed
                start = baseDate + wkd.data.WKD_Start.Value.TimeOfDay;
                finish = start.AddMinutes(Settings.Minutes);
            }
            else
            {
                // Normal Working shift - Contracted hours from WorkingSHift
                if (Settings.FirstShiftTimeStart > wkd.data.WKD_Start)
                {
                    start = baseDate.AddDays(1) + wkd.data.WKD_Start.Value.TimeOfDay;
                    finish = baseDate.AddDays(1) + wkd.data.WKD_Finish.Value.TimeOfDay;
                }
                else
                {
                    start = baseDate + wkd.data.WKD_Start.Value.TimeOfDay;
                    // A finish earlier than the start means the shift crosses midnight, so 22:00
                    // to 06:00 finishes on the next day.
                    finish = baseDate.AddDays((wkd.data.WKD_Start > wkd.data.WKD_Finish ? 1 : 0)) + wkd.data.WKD_Finish.Value.TimeOfDay;
                }

            }
            if (Settings.ShiftTimeStart != default(DateTime))
            {
                // A start override earlier than the first returned activity's finish time,
                // compared as full DateTime values, moves to the next day. baseDate moves with it,
                // so the finish override lands on the same later day.
                int shouldAddDay = (activities == null || activities.Count == 0 || Settings.ShiftTimeStart >= activities[0].data.ACR_Finish_Time ? 0 : 1);
                start = baseDate.AddDays(shouldAddDay) + Settings.ShiftTimeStart.TimeOfDay;
                if (shouldAddDay == 1)
                {
                    baseDate = baseDate.AddDays(1);
                }
            }
            if (Settings.ShiftTimeFinish != default(DateTime))
            {
                // The finish goes to the next day when the start override is later than the finish
                // override; with no start override the default start is never later, so the finish
                // stays on baseDate.
                finish = baseDate.AddDays((Settings.ShiftTimeStart > Settings.ShiftTimeFinish ? 1 : 0)) + Settings.ShiftTimeFinish.TimeOfDay;
            }
        }

        /// <summary>
        /// Walks the working day's breaks. Each break that falls strictly inside addDay replaces
        /// the last segment in newDays with three: work up to the break, the break itself, and work
        /// from the break's end to finish. That last work segment becomes addDay for the next
        /// break, so later breaks split the tail again, and a break lying before the current tail
        /// is skipped. Returns true when at least one break was cut out.
        /// </summary>
        private bool DefaultDay_ProcessBreaks(List<NewDaySettings> newDays, NewDaySettings addDay, DateTime finish)
        {
            bool result = false;

            DateTime start = default(DateTime);
            DateTime finishActivityStart = default(DateTime);
            DateTime finishActivityFinish = default(DateTime);

            foreach (Breaks brk in BreaksRepository.Instance.GetListBreaksForWorkingDayCode(Settings.ShiftCode))
            {
                start = default(DateTime);
                finishActivityStart = default(DateTime);

                bool doWork = false;

                // Deducted breaks sit a fixed offset after the day's start. Example: a start of
                // 08:00, BRK_Deduct_After of 04:00 and BRK_Duration of 00:30 give 12:00 to 12:30.
                if (brk.data.BRK_Type == 'T' || brk.data.BRK_Type == 'M')
                {
                    start = addDay.Start + brk.data.BRK_Deduct_After.Value.TimeOfDay;
                    finishActivityStart = start + brk.data.BRK_Duration.Value.TimeOfDay;
                    doWork = true;

                }

                // Clocked mandatory F or X breaks use the penalty window, dated on the shift date,
                // or on the next day when the segment starts on a later date.
                if (brk.data.BRK_Type == 'F' || brk.data.BRK_Type == 'X')
                {
                    if (brk.data.BRK_Clocked == 'Y')
                    {
                        if (brk.data.BRK_Mandatory == 'Y')
                        {
                            int shouldAddDay = (Settings.ShiftDate.Date == addDay.Start.Date ? 0 : 1);
                            start = Settings.ShiftDate.AddDays(shouldAddDay) + brk.data.BRK_Penalty_Start.Value.TimeOfDay;
                            finishActivityStart = Settings.ShiftDate.AddDays(shouldAddDay) + brk.data.BRK_Penalty_Finish.Value.TimeOfDay;
                            doWork = true;
                        }
                    }
                }

                // Unclocked F breaks use their fixed start and finish, dated the same way.
                if (brk.data.BRK_Type == 'F')
                {
                    if (brk.data.BRK_Clocked != 'Y')
                    {
                        int shouldAddDay = (Settings.ShiftDate.Date == addDay.Start.Date ? 0 : 1);
                        start = Settings.ShiftDate.AddDays(shouldAddDay) + brk.data.BRK_Start.Value.TimeOfDay;
                        finishActivityStart = Settings.ShiftDate.AddDays(shouldAddDay) + brk.data.BRK_Finish.Value.TimeOfDay;
                        doWork = true;
                    }
                }


                if (doWork)
                {

                    // For a day crossing midnight, break times earlier than the day's start belong
                    // to the next date. In a 22:00 to 06:00 day, a 02:00 break first dated on the
                    // start date moves one day forward.
                    if (addDay.Start.Date != addDay.Finish.Date)
                    {
                        if (addDay.Start > start) { start = start.AddDays(1); }
                        if (addDay.Start > finishActivityStart) { finishActivityStart = finishActivityStart.AddDays(1); }
                    }

                    // The break must start after and finish before the current segment; a break
                    // touching either edge or lying outside it is ignored.
                    if (start > addDay.Start && finishActivityStart < addDay.Finish)
                    {
                        finishActivityFinish = addDay.Start;

                        // Drops the current whole-tail segment before adding it back in pieces; on
                        // the first break the list is still empty.
                        if (newDays.Count > 0) { newDays.RemoveAt(newDays.Count - 1); }

                        // Add what we had clocked first
                        addDay = new NewDaySettings()
                        {
                            Start = finishActivityFinish,
                            Finish = start,
                            CostCentreCode = Settings.CostCentreCode,
                            ActivityCode = Settings.ActivityCode,
                            BreakCode = 0,
                            Contracted = '\0',
                            Rate = Settings.PayRate
                        };
                        newDays.Add(addDay);

                        // Add the Break Activity
                        Activities pAct = new Activities(brk.data.BRK_ACT_Code);
                        // A break whose activity is missing or not marked paid 'Y' is flagged 'X'
                        // at rate 0; a paid break keeps the day's pay rate.
                        addDay = new NewDaySettings()
                        {
                            Start = start,
                            Finish = finishActivityStart,
                            CostCentreCode = "",
                            ActivityCode = brk.data.BRK_ACT_Code,
                            BreakCode = brk.data.BRK_Code,
                            Contracted = (pAct.HasData() && pAct.data.ACT_Paid == 'Y' ? '\0' : 'X'),
                            Rate = (pAct.HasData() && pAct.data.ACT_Paid == 'Y' ? Settings.PayRate : 0)
                        };
                        newDays.Add(addDay);

                        // What was left
                        addDay = new NewDaySettings()
                        {
                            Start = finishActivityStart,
                            Finish = finish,
                            CostCentreCode = Settings.CostCentreCode,
                            ActivityCode = Settings.ActivityCode,
                            BreakCode = 0,
                            Contracted = '\0',
                            Rate = Settings.PayRate
                        };
                        // This tail runs to the finish passed in, not to addDay.Finish, and
                        // becomes addDay when the next break is checked.
                        newDays.Add(addDay);

                        result = true;

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Saves one activity record per segment, in list order. Work segments take their
        /// contracted flag from the day's activity rather than from the segment. The flag is 'X'
        /// when that activity's paid flag is blank or whitespace, and '\0' otherwise, including
        /// when the activity is not found. Break segments keep the flag set in
        /// DefaultDay_ProcessBreaks.
        /// </summary>
        private void DefaultDay_CreateActivityRecords(List<NewDaySettings> newDays)
        {
            // Not the best way but
            bool PayBreaks = false;
            Activities activity = new Activities(Settings.ActivityCode);
            if (activity.HasData())
            {
                if (string.IsNullOrWhiteSpace(activity.data.ACT_Paid.ToString()))
                {
                    PayBreaks = true;
                }
            }

            foreach (NewDaySettings newDay in newDays)
            {
                char contracted = newDay.Contracted;
                if (newDay.BreakCode == 0 & PayBreaks)
                {
                    contracted = 'X';
                }

                if (newDay.BreakCode == 0 && !PayBreaks)
                {
                    contracted = '\0';
                }

                ActivityRecords activityRecord = new ActivityRecords();
                activityRecord.data.ACR_Clock_No = Settings.ClockNo;
                activityRecord.data.ACR_Shift_Date = Settings.ShiftDate.Date;
                activityRecord.data.ACR_Start_Date = newDay.Start.Date;
                // Times are stored on the 1900-01-01 base date, with the real date kept in the
                // separate date field, so 22:15 becomes 1900-01-01 22:15.
                activityRecord.data.ACR_Start_Time = new DateTime(1900, 1, 1).AddMinutes(newDay.Start.TimeOfDay.TotalMinutes);
                activityRecord.data.ACR_Finish_Date = newDay.Finish.Date;
                activityRecord.data.ACR_Finish_Time = new DateTime(1900, 1, 1).AddMinutes(newDay.Finish.TimeOfDay.TotalMinutes);

                // Clock In/Out
                activityRecord.data.ACR_ClockIn_Date = activityRecord.data.ACR_Start_Date;
                activityRecord.data.ACR_ClockIn_Time = activityRecord.data.ACR_Start_Time;
                activityRecord.data.ACR_ClockOut_Date = activityRecord.data.ACR_Finish_Date;
                activityRecord.data.ACR_ClockOut_Time = activityRecord.data.ACR_Finish_Time;

                // Length in whole minutes, truncated: 08:00 to 16:30 gives 510. A segment over
                // midnight still counts correctly because full DateTime values are subtracted.
                activityRecord.data.ACR_Time = (int)((TimeSpan)(newDay.Finish - newDay.Start)).TotalMinutes;
                activityRecord.data.ACR_WKD_Code = Settings.ShiftCode;
                activityRecord.data.ACR_CC_Code = newDay.CostCentreCode;
                activityRecord.data.ACR_ACT_Code = newDay.ActivityCode;
                activityRecord.data.ACR_BRK_Code = (newDay.BreakCode != 0 ? newDay.BreakCode : (int?)null);
                activityRecord.data.ACR_Type = (newDay.BreakCode == 0 ? "D" : "b");
                activityRecord.data.ACR_Factor = 0;
                activityRecord.data.ACR_Rate = newDay.Rate;
                activityRecord.data.ACR_Contracted = contracted;
                activityRecord.data.ACR_Query = Settings.DayType;
                activityRecord.data.ACR_User_Id = iTimeSettingsHelper.GetiTimeUserName();
                activityRecord.data.Save();

                // The copy is keyed by ACR_Id, read after Save, so Save has to come first.
                if (AdminRepository.Instance.DoesExist(ADMINSettingEnabled.EnableMultiActs))
                {
                    ActivityRecordsSimultaneousRepository.Instance.InsertRecordFromActivityRecord(
                        activityRecord.data.ACR_Id
                        );
                }

            }
        }

        /// <summary>
        /// Creates a daily record only when none exists for the clock number and shift date; an
        /// existing one is left unchanged. A new record gets 0 minutes and the overtime group of
        /// the first employee shift for that date.
        /// </summary>
        private void DefaultDay_CreateDailyRecord()
        {
            List<DailyRecords> dailyRecords = DailyRecordsRepository.Instance.welrobex_ss_get_DailyRecordsByShiftAndClockNumber(
                Settings.ClockNo,
                Settings.ShiftDate,
                Settings.ShiftDate
                );

            if (dailyRecords == null || dailyRecords.Count == 0)
            {
                // Create the Daily
                List<Business.SelfService.Rotas.EmployeeShifts> shifts = SelfService.Rotas.EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(
                    Settings.ClockNo,
                    Settings.ShiftDate,
                    Settings.ShiftDate
                    );

                string groupCode = "";
                // The assignment type is the first shift's type when every shift for the date
                // agrees, and 'S' when they differ or there are no shifts.
                char assignmentType = 'S';

                if (shifts != null && shifts.Count > 0)
                {
                    groupCode = shifts[0].data.Day_OT_Group_Code ?? "";
                    assignmentType = shifts[0].data.Day_Assignment_Type;
                    foreach (Business.SelfService.Rotas.EmployeeShifts shift in shifts)
                    {
                        if (assignmentType != shift.data.Day_Assignment_Type)
                        {
                            assignmentType = 'S';
                        }
                    }
                }

                // Create action
                DailyRecordsRepository.Instance.CreateDailyRecord(Settings.ClockNo,
                Settings.ShiftDate,
                Settings.ShiftCode,
                0, // Minutes
                groupCode, // Overtime Group
                assignmentType // Assignmenttype
                );
            }
        }

        /// <summary>
        /// Writes the shift record's span from the start, finish and minutes that the
        /// activity-records repository reports for this clock number, shift date and shift code, so
        /// it must run after the activity records are saved. An existing scheduled record gets only
        /// those times and minutes. Otherwise a new record is built that also carries the working
        /// day's overtime group, the sequence number and the tolerances.
        /// </summary>
        private void DefaultDay_UpdateOrCreateShiftRecord()
        {
            DateTime start = default(DateTime);
            DateTime finish = default(DateTime);
            int minutes = 0;
            // Get the start/finish times
            ActivityRecordsRepository.Instance.StartFinishMinuesForActivityRecordsClockNoShiftDateForShift(
                Settings.ClockNo,
                Settings.ShiftDate,
                Settings.ShiftCode,
                out start,
                out finish,
                out minutes
                );

            Shift_Records sr = Shift_RecordsRepository.Instance.GetShiftScheduled(
                Settings.ClockNo,
                Settings.ShiftDate,
                Settings.ShiftCode
                );
            if (sr.HasData())
            {
                // Update it - only times and minutes
                sr.data.SHR_Start_Date = start.Date;
                sr.data.SHR_Start_Time = new DateTime(1900, 1, 1) + start.TimeOfDay;
                sr.data.SHR_Finish_Date = finish.Date;
                sr.data.SHR_Finish_Time = new DateTime(1900, 1, 1) + finish.TimeOfDay;
                sr.data.SHR_Minutes = minutes;

                sr.data.Save();
            }
            else
            {
                // Create It
                WorkingDays workingDay = new WorkingDays(Settings.ShiftCode);
                string ogCode = (workingDay.HasData() ? workingDay.data.WKD_OVG_Code : "");
                sr = new Shift_Records();

                sr.data.SHR_Clock_No = Settings.ClockNo;
                sr.data.SHR_Shift_Date = Settings.ShiftDate.Date;
                sr.data.SHR_Start_Date = start.Date;
                sr.data.SHR_Start_Time = new DateTime(1900, 1, 1) + start.TimeOfDay;
                sr.data.SHR_Finish_Date = finish.Date;
                sr.data.SHR_Finish_Time = new DateTime(1900, 1, 1) + finish.TimeOfDay;

                sr.data.SHR_Minutes = minutes;
                sr.data.SHR_WKD_Code = Settings.ShiftCode;
                // Week number computed with Sunday passed as the first day of the week.
                sr.data.SHR_Week_No = Settings.ShiftDate.Date.GetWeekOfYearDefault(DayOfWeek.Sunday);

                // Clock In/Out
                sr.data.SHR_ClockIn_Date = sr.data.SHR_Start_Date;
                sr.data.SHR_ClockIn_Time = sr.data.SHR_Start_Time;
                sr.data.SHR_ClockOut_Date = sr.data.SHR_Finish_Date;
                sr.data.SHR_ClockOut_Time = sr.data.SHR_Finish_Time;

                sr.data.SHR_SeqNo = Settings.SequenceNo;
                // Only the time of day of each tolerance is kept, on the 1900-01-01 base date.
                sr.data.SHR_Tolerance_Before = new DateTime(1900, 1, 1) + Settings.ToleranceBefore.TimeOfDay;
                sr.data.SHR_Tolerance_After = new DateTime(1900, 1, 1) + Settings.ToleranceAfter.TimeOfDay;
                sr.data.SHR_OGS_Code = ogCode;

                sr.data.Save();
            }
        }

        /// <summary>
        /// Called both before and after Minutes is filled from contracted hours. The first call
        /// does nothing while Minutes is -1 or 0, and a positive value is never refilled, so any
        /// value is halved at most once.
        /// </summary>
        private void MinutesAdjustHalfDay()
        {
            // Adjust half day
            if (Settings.Minutes > 0 & Settings.HalfDay)
            {
                Settings.Minutes = Settings.Minutes / 2;
            }
        }

    }
}
