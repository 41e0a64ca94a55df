/*
 * Works out overtime minutes for one employee, shift date and shift code, and writes them as
 * overtime daily records through OvertimeDailyRepository. CalculateOvertime runs a per-shift pass
 * and then a daily pass. Each pass clears the records it is about to rebuild, takes worked
 * activity minutes, subtracts contracted minutes and zoned overtime, and hands what is left to
 * tiered fixed-overtime allocators. For employees in a weekly overtime group, the daily pass also
 * totals the week and writes the surplus as WK records dated on the week end. Tier and zone
 * settings come from overtime day, shift or week groups, with the shift's working day used when no
 * group exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;

using iTimeBusinessLayer.Business;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A sealed singleton: the constructor is private, so callers get the object only through
    /// Instance. The class keeps no fields between calls apart from that static reference.
    /// Everything it reads or writes lives in the repositories and the data layer it calls.
    /// </summary>
    public sealed class OvertimeCalculationsRepository : IOvertimeCalculationsRepository
    {
        /// <summary>
        /// Creates an instance of the OvertimeCalculations Repository. 
        /// </summary>
        private OvertimeCalculationsRepository()
        {
        }

        /// <summary>
        /// The one shared repository object. It is volatile so that a thread reading it outside the
        /// lock in Instance sees a fully published reference.
        /// </summary>
        private static volatile IOvertimeCalculationsRepository instance;
        /// <summary>
        /// Lock object used only to serialise the first creation of the instance.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// The instance of repository class. 
        /// </summary>
        public static IOvertimeCalculationsRepository Instance
        {
            // Double-checked locking. The unlocked null test keeps later reads cheap. The second
            // test inside the lock stops two threads that both saw null from each creating an
            // object.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new OvertimeCalculationsRepository();
                    }
                }
                return instance;
            }
            // Assigning replaces the object for every caller. Calls inside this class that go
            // through Instance, namely getContractedMinutes, getContractedMinutesShift and
            // deleteApportionedOT, then reach the replacement. Assigning null makes the next read
            // create a fresh repository.
            set { instance = value; }
        }

        /// <summary>
        /// Will encompass all the overtime calculations
        /// </summary>
        /// <param name="ClockNumber"></param>
        public void CalculateOvertime(int ClockNumber, DateTime ShiftDate, String ShiftCode)
        {
            // The shift pass runs before the daily pass. Each one deletes and rewrites its own
            // record types, and each may run the general overtime allowance procedures when the
            // Gen_Overtime setting is Y.
            CalculateShift(ClockNumber, ShiftDate, ShiftCode);
            CalculateDaily(ClockNumber, ShiftDate, ShiftCode);
        }

        /// <summary>
        /// Per-shift pass. Flexi-rota employees get fixed SX or DX tiers straight from their
        /// flexitime overtime minutes. Everyone else gets zoned records plus SF fixed shift tiers
        /// computed from activity minus contracted minus zoned minutes for this shift code only.
        /// </summary>
        public void CalculateShift(int ClockNumber, DateTime ShiftDate, String ShiftCode)
        {
            Business.Employees employee;
           
           // The employee is loaded only to gate the method and to read its company code for the
           // holiday setting below. A null result ends the pass before any record is deleted.
           employee = EmployeesRepository.Instance.GetEmployeeForAbsenceProcessing(ClockNumber);

            double ContractedHours = 0, ActivityTIme = 0, total_mins = 0;
            double zonedovertime = 0;
            double del_mins = 0;

            if (employee == null)
                return;

            // Contracted minutes come from the working day named by ShiftCode. Contracted hours
            // are used when that day is flagged contracted, otherwise target hours (see
            // getContractedMinutesShift).
            ContractedHours = Instance.getContractedMinutesShift(ClockNumber, ShiftDate, ShiftCode);

            // Flexi-rota route: every overtime type for this day and shift is cleared. The
            // flexitime overtime activity minutes are then fed into a fixed allocator as they are,
            // with no contracted or zoned subtraction.
            if (EmployeesFlexiRepository.Instance.CheckFlexiRotaForClockNo(ClockNumber))
            {
                OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(ClockNumber, ShiftDate, ShiftDate, "", ShiftCode);

                // SET ACTIVITY TOTAL
                ActivityTIme = ActivityRecordsRepository.Instance.GetFlexitimeOvertimeActivityMinutesDateRange(ClockNumber, ShiftDate, ShiftDate);

                // A shift flagged as shift overtime uses the overtime shift group's tiers and
                // records type SX. Otherwise the day group's tiers are used with type DX.
                if (Shift_RecordsRepository.Instance.CheckIsShiftOT(ClockNumber, ShiftDate, ShiftCode))
                {
                    total_mins = GetFixedShiftOvertime(ClockNumber,
                                                       ActivityTIme,
                                                       ShiftDate,
                                                       "SX", ShiftCode);
                }
                else
                {
                    total_mins = GetFixedDailyOvertime(ClockNumber,
                                                       ActivityTIme,
                                                       ShiftDate,
                                                       "DX", ShiftCode);
                }

                if ( AdminRepository.Instance
                    .GetSystemSetting(ADMINSettingEnabled.Gen_Overtime, "N") == "Y")
                {
                    GeneralOvertimeAllowance(ClockNumber, ShiftDate);
                }
                // Returning here keeps flexi-rota employees out of the zoned and contracted
                // calculation below.
                return;

            }

            // THIS FLAG INDICATES THAT THE EMPLOYEE IS ADMINISTRATIVE or OPERATIONAL STAFF
            bool jecSingleBreakCalculation = (Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(employee.data.EMP_CMP_Code, ADMINSettingEnabled.OHoliday) != "");
            // DELETE ANY EXISTING OVERTIME RECORDS
            double actmins = 0;

            // Only SF records for this shift are cleared here. Zoned records are cleared inside
            // GetZonedOvertime just before it writes new ones.
            OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(ClockNumber, ShiftDate, ShiftDate, "SF", ShiftCode);

            // Worked minutes are limited to activity tickets on this shift code for the single
            // shift date, so other shifts on the same day do not add to this total.
            actmins = ActivityRecordsRepository.Instance
                .GetActivityTimeSumForClockNoDateRangeShift(ClockNumber, ShiftDate, ShiftDate, ShiftCode);


            // When the company's OHoliday setting is not empty, holiday absence minutes of type S
            // for this shift count as worked time. A holiday can then push the shift total over
            // its contracted minutes.
            if (jecSingleBreakCalculation)
            {
                actmins += AbsenteeRecordsRepository.Instance.GetHolidayAbsenceMins(ClockNumber,
                    ShiftDate,
                    ShiftDate, "S", ShiftCode);
            }

            double activitymins = actmins;

            // GetZonedOvertime writes the zoned records and returns their minutes. Subtracting
            // that figure below keeps the same minutes from being counted again in the fixed
            // tiers, unless the timed-target flag makes it return 0.
            zonedovertime = GetZonedOvertime("S", ClockNumber, ShiftCode, ShiftDate);

            // SUBTRACT MINUTES TO GIVE TO OVERTIME MINUTES

            del_mins = activitymins - ContractedHours - zonedovertime;

            // Example: 600 activity minutes, 480 contracted and 60 zoned leave 60 minutes for the
            // fixed shift tiers. A result of zero or less makes GetFixedShiftOvertime return at
            // once without writing.
            total_mins = GetFixedShiftOvertime(ClockNumber,
                                               del_mins,
                                               ShiftDate,
                                               "SF", ShiftCode);
            // Runs the two general allowance stored procedures only when the Gen_Overtime system
            // setting is Y. N is passed as the fallback value for the setting.
            if (AdminRepository.Instance
                .GetSystemSetting(ADMINSettingEnabled.Gen_Overtime, "N") == "Y")
            {
                GeneralOvertimeAllowance(ClockNumber, ShiftDate);
            }
        }

        /// <summary>
        /// Daily pass. For flexi-rota employees it writes DX tiers and returns. Otherwise it may
        /// compute daily overtime (DF tiers after zoned and contracted minutes) and, when a weekly
        /// overtime group exists, weekly overtime across the whole week containing ShiftDate.
        /// </summary>
        public void CalculateDaily(int ClockNumber, DateTime ShiftDate, String ShiftCode)
        {
            bool bIsHoliday = false;

            double zonedovertime = 0,
                   weekcontracted = 0,
                   weektotalworked = 0,
                   activitymins = 0,
                   activitymins_h = 0,
                   absencemins_h = 0,
                   total_mins = 0,
                   del_mins = 0;

            // currdate holds the day being examined in the weekly loop. The Find lambda below
            // captures this variable, so it must be set before each search.
            DateTime currdate = DateTime.Now;

            bool weeklyOTWorkingFlag = false,
                 HasOWG_Record = false;

            // The employee supplies the company code used for the week-start rule and the
            // DWOVERTIME setting.
            Business.Employees employee = new Employees(ClockNumber);

            if (employee == null)
                return;

            // Daily contracted minutes add up every shift record on the date (see
            // getContractedMinutes), unlike the single-shift figure in CalculateShift.
            double ContractedHours = Instance.getContractedMinutes(ClockNumber, ShiftDate, ShiftDate);

            // Flexi-rota employees get only DX fixed daily tiers from their flexitime overtime
            // minutes, with no zoned, contracted or weekly step, then the method returns.
            if (EmployeesFlexiRepository.Instance.CheckFlexiRotaForClockNo(ClockNumber))
            {
                OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(ClockNumber, ShiftDate, ShiftDate, "", ShiftCode);

                // SET ACTIVITY TOTAL
                double AT = ActivityRecordsRepository.Instance.GetFlexitimeOvertimeActivityMinutesDateRange(ClockNumber,
                    ShiftDate,
                    ShiftDate);

                total_mins = GetFixedDailyOvertime(ClockNumber,
                                                   AT,
                                                   ShiftDate,
                                                   "DX", ShiftCode);
                if ( AdminRepository.Instance
                    .GetSystemSetting(ADMINSettingEnabled.Gen_Overtime, "N") == "Y")
                {
                    GeneralOvertimeAllowance(ClockNumber, ShiftDate);
                }
                return;
            }

            // WEEKLY OVERTIME GROUP SETTINGS
            string weeklyOT_CODE = "";
            int WeeklyOT_ContractedHours = 0;
            string WeeklyOT_bCalcWeekContracted = "";
            bool weeklyOT_BASIC = false;
            bool weeklyOT_HOLIDAY = false;
            // These placeholder dates are replaced only when a weekly group is found. The weekly
            // block below runs only in that case.
            DateTime weekEndDate = DateTime.Parse("00:00:00");
            DateTime weekStartDate = DateTime.Parse("00:00:00");
            bool DailyOT = false;

            // The weekly overtime group for the clock number decides whether weekly overtime
            // applies and whether daily overtime still runs alongside it.
            OvertimeGroupWeek owg = OvertimeGroupWeekRepository.Instance.GetOvertimeGroupWeekForClockNo(ClockNumber);

            if (owg != null && owg.HasData())
            {
                HasOWG_Record = owg.HasData();
                weeklyOT_CODE = owg.data.OGW_Code;
                // Target hours are converted to an integer. When OGW_Contracted is not Y, this
                // figure is compared directly with the week's summed worked minutes.
                WeeklyOT_ContractedHours = Convert.ToInt32(owg.data.OGW_Target_Hours);
                WeeklyOT_bCalcWeekContracted = Convert.ToString(owg.data.OGW_Contracted);
                // BASIC (Y) makes days that already carry daily overtime count only their
                // remaining minutes towards the week. HOLIDAY (Y) adds each day's holiday absence
                // minutes to the weekly total.
                weeklyOT_BASIC = owg.data.OGW_Basic_Hours.ToString() == "Y";
                weeklyOT_HOLIDAY = owg.data.OGW_Holiday_Included.ToString() == "Y";
                // The week end is the first date on or after the shift date that falls on the
                // group's week-end day. The week start is derived from that end by the company's
                // week-start rule.
                weekEndDate = GetOGWWeekEndDate(ShiftDate, owg.data.OGW_Week_End);
                weekStartDate = GetWeekStartDateFromEndDate(employee.data.EMP_CMP_Code, Convert.ToDateTime(weekEndDate));
                // With a weekly group, daily overtime still runs unless the company's DWOVERTIME
                // setting is exactly 0. Without a group, DailyOT is always true.
                DailyOT = (Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(employee.data.EMP_CMP_Code, ADMINSettingEnabled.DWOVERTIME) != "0");
            }
            else
            {
                DailyOT = true;
            }

            // PROCESS CALCULATED DAILY OVERTIME
            if (DailyOT)
            {
                // DELETE EXISTING OVERTIME RECORDS
                deleteOvertimeRecords(ClockNumber, ShiftDate, ShiftDate, "");

                // RETRIEVE THE ACTIVITY TOTAL
                activitymins = GetActivityMins(true, ClockNumber, ShiftDate, ShiftDate);

                // Holiday absence minutes of type D are added only on this branch, and only when
                // the weekly group does not already include holidays.
                if (bIsHoliday)
                {
                    if (!weeklyOT_HOLIDAY)
                    {
                        activitymins += AbsenteeRecordsRepository.Instance
                            .GetHolidayAbsenceMins(ClockNumber,
                                                    ShiftDate,
                                                    ShiftDate, "D",
                                                    "");
                    }
                }

                // Zoned overtime of type D scans all the day's activity tickets, not just one
                // shift's, and writes its zoned records before the fixed tiers are worked out.
                zonedovertime = GetZonedOvertime("D",
                                                 ClockNumber,
                                                 ShiftCode,
                                                 ShiftDate);

                // Example: 540 activity minutes, 450 contracted and 30 zoned give 60 minutes for
                // the DF tiers. Shifts flagged as shift overtime get no DF records here; their
                // tiers come from the shift pass.
                del_mins = activitymins - ContractedHours - zonedovertime;
                if(!Shift_RecordsRepository.Instance.CheckIsShiftOT(ClockNumber, ShiftDate, ShiftCode))
                {
                    total_mins = GetFixedDailyOvertime(ClockNumber,
                                                       del_mins,
                                                       ShiftDate,
                                                       "DF", ShiftCode);
                }
            }

            // WEEKLY OVERTIME
            if (HasOWG_Record)
            {
                // DELETE ANY EXISTING OVERTIME RECORDS
                deleteOvertimeRecords(ClockNumber, weekStartDate, Convert.ToDateTime(weekEndDate), "WK");

                // The week's daily overtime totals are read once, before the loop, so each day's
                // daily overtime minutes can be held back from the weekly count.
                List<OvertimeDaily> OvertimeDailyCollection = OvertimeDailyRepository.Instance
                    .getDailyOvertimeTotalsRecords(ClockNumber, weekStartDate, weekEndDate);

                // With OGW_Contracted set to Y, the weekly contracted figure is the working days'
                // contracted time summed over the week. Otherwise it is the group's target hours.
                if (WeeklyOT_bCalcWeekContracted == "Y")
                {
                    currdate = weekStartDate;
                    weekcontracted = WorkingDaysRepository.Instance
                        .GetWorkingDayContractedTime(ClockNumber, weekStartDate, weekEndDate);
                }
                else
                {
                    weekcontracted = WeeklyOT_ContractedHours;
                }

                // Visits every date from week start to week end inclusive and adds each day's
                // activity minutes, adjusted as below, into weektotalworked.
                for (DateTime date = weekStartDate; date <= weekEndDate; date = date.AddDays(1))
                {
                    activitymins_h = GetActivityMins(false, ClockNumber, date, date);

                    zonedovertime = 0;

                    // The daily overtime figure and the working flag are reset for each day, so
                    // one day's values never carry into the next.
                    weeklyOTWorkingFlag = false;

                    currdate = date;

                    if (DailyOT)
                    {
                        // A day counts as an overtime working day when its working-day record for
                        // weekly overtime carries an overtime group code.
                        WorkingDays wkd = WorkingDaysRepository.Instance.GetWorkingDaysForWeeklyOT(date, ClockNumber);
                        if (wkd != null || wkd.HasData())
                        {
                            if (!String.IsNullOrWhiteSpace(wkd.data.WKD_OVG_Code))
                            {
                                weeklyOTWorkingFlag = true;
                            }
                        }
                        if (OvertimeDailyCollection.Count > 0)
                        {
                            // Matching uses exact DateTime equality with the loop date, so a
                            // stored total whose date has a time part is not found. A found total
                            // that has minutes also marks the day as an overtime working day.
                            OvertimeDaily findod = OvertimeDailyCollection.Find(s => s.data.OTD_Shift_Date == currdate);
                            if (findod != null && findod.HasData())
                            {
                                if (findod.data.OTD_Mins.HasValue)
                                {
                                    zonedovertime = findod.data.OTD_Mins.Value;
                                    weeklyOTWorkingFlag = true;
                                }
                            }
                        }
                    }

                    // Flagged days count only when BASIC is set, and then without their daily
                    // overtime minutes. Unflagged days count their full activity minutes. Type W
                    // holiday absence is added in both cases when holidays are included. When
                    // DailyOT is false, no day is flagged, so every day counts in full.
                    if (weeklyOTWorkingFlag)
                    {
                        if (weeklyOT_BASIC)
                        {
                            // subtract daily OT that had been flagged as working time, as it will be calculated below 
                            activitymins_h -= zonedovertime;

                            weektotalworked += activitymins_h;

                            if (bIsHoliday || weeklyOT_HOLIDAY)
                            {
                                absencemins_h = AbsenteeRecordsRepository.Instance.GetHolidayAbsenceMins(ClockNumber,
                                                                            currdate, currdate, "W", "");

                                weektotalworked += absencemins_h;
                            }
                        }
                    }
                    else
                    {
                        weektotalworked += activitymins_h;

                        if (bIsHoliday || weeklyOT_HOLIDAY)
                        {
                            absencemins_h = AbsenteeRecordsRepository.Instance.GetHolidayAbsenceMins(ClockNumber,
                                                                      currdate, currdate, "W", "");

                            weektotalworked += absencemins_h;
                        }
                    }
                }

                // Example: 2700 minutes worked against 2400 contracted leaves 300 for the weekly
                // tiers. Zero or a negative surplus makes weeklyOvertime write nothing.
                del_mins = weektotalworked - weekcontracted;

                // Weekly overtime is dated on the week end and stored under the weekly group code
                // in place of a shift code.
                weeklyOvertime(ClockNumber,
                               weeklyOT_CODE,
                               del_mins,
                               Convert.ToDateTime(weekEndDate));
            }

            // DO THE GENERAL OVERTIME ALLOWANCE - THIS IS MADE CONDITIONAL UPON A SYSTEM FLAG
            if ( AdminRepository.Instance
                .GetSystemSetting(ADMINSettingEnabled.Gen_Overtime, "N") == "Y")
            {
                GeneralOvertimeAllowance(ClockNumber, ShiftDate);
            }
        }

        /// <summary>
        /// Runs the GOA stored procedure and then GSA, each given the same clock number and shift
        /// date. Neither returns anything used here.
        /// </summary>
        private void GeneralOvertimeAllowance(int clockno, DateTime ShiftDate)
        {
            // DO THE DAILY OVERTIME ALLOWANCE FIRST

            
             List<DataParameter> dpGOA = new List<DataParameter>();
             dpGOA.Add(new DataParameter("@ClockNo", clockno));
             dpGOA.Add(new DataParameter("@ShiftDate", ShiftDate));
             DataLayer.GetDataLayer
                 .ExecuteStoredProcedure("welrobex_itime_GOA", dpGOA.ToArray());

            
                List<DataParameter> dpGSA = new List<DataParameter>();
                dpGSA.Add(new DataParameter("@ClockNo", clockno));
                dpGSA.Add(new DataParameter("@ShiftDate", ShiftDate));
                DataLayer.GetDataLayer
                    .ExecuteStoredProcedure("welrobex_itime_GSA", dpGSA.ToArray());
        }

        /// <summary>
        /// Splits inputMins across five fixed overtime tiers and inserts one record of type
        /// OvertimeType for each tier it uses, returning the minutes allocated. The tiers come from
        /// the overtime day group for the clock number and date, or from the shift's working day
        /// when there is no group. Example: 150 input minutes, tier 1 of 01:00 and tier 2 of 02:00,
        /// no category minimum. Tier 1 takes 60 and leaves 90; tier 2 takes the 90 and the method
        /// returns 150.
        /// </summary>
        private double GetFixedDailyOvertime(int ClockNumber,
                                             double inputMins,
                                             DateTime ShiftDate,
                                             string OvertimeType, string ShiftCode)
        {
            bool DefaultOTFlag = true;
            double Minutes = 0,
                   OGDMins = 0,
                   RemainingMinutes = inputMins * 1.0;

            Business.Employees employee = new Business.Employees(ClockNumber);

            if (employee == null)
                return 0;

            String jecEmpActCode = employee.data.EMP_ACT_Code;
            String jecEmpCCCode = employee.data.EMP_CC_Code;
            String pay_select = employee.data.EMP_Pay_Select.ToString();

            // DUAL
            string cmp_code = employee.data.EMP_CMP_Code;
            // The default cost centre for the day falls back to the employee's own cost centre
            // when the lookup returns an empty string.
            string cp_cc_code = CostCentresRepository.Instance
                .GetDefaultCostCentre(ClockNumber, ShiftDate, ShiftDate, 
                                      cmp_code, ShiftCode);

            cp_cc_code = cp_cc_code != "" ? cp_cc_code : employee.data.EMP_CC_Code;

            // Zero or negative input allocates nothing. That happens whenever worked time does not
            // exceed contracted plus zoned minutes.
            if (RemainingMinutes < 0)
            {
              return 0;
            }
            if (RemainingMinutes == 0)
            {
                return 0;
            }
            // A day group for the clock number and date takes priority. Without one, DefaultOTFlag
            // becomes false and the working day for ShiftCode supplies the tiers.
            OvertimeGroupDay ogd = OvertimeGroupDayRepository.Instance.GetOvertimeGroupDayForClockNoDate(ClockNumber, ShiftDate);

            WorkingDays wkd = new WorkingDays();
            if (ogd == null || !ogd.HasData())
            {
                DefaultOTFlag = false;
                wkd = WorkingDaysRepository.Instance.GetWorkingDaysForDaily(ShiftCode);
            }

            // CHECK FOR THE FIXED OVERTIME SETTINGS - There are 5 sets to check for ...
            for (int count = 1; count <= 5; count++)
            {


                // Each tier gets a fresh record, and count_otd_mins restarts at zero, so every
                // record holds only its own tier's minutes.
                int count_otd_mins = 0;
                OvertimeDaily overtimedaily = new OvertimeDaily();
                overtimedaily.data.OTD_Clock_No = ClockNumber;
                overtimedaily.data.OTD_Shift_Date = ShiftDate;
                overtimedaily.data.OTD_WKD_Code = ShiftCode;
                overtimedaily.data.OTD_ACT_Code = jecEmpActCode;
                overtimedaily.data.OTD_CC_Code = jecEmpCCCode;
                overtimedaily.data.OTD_OVC_Code = "";
                overtimedaily.data.OTD_Mins = 00;
                overtimedaily.data.OTD_Hourly_Rate = default(decimal);
                overtimedaily.data.OTD_Factor = 00;
                overtimedaily.data.OTD_Authorised = default(char?);
                overtimedaily.data.OTD_Authorised1 = default(char?);
                overtimedaily.data.OTD_Invalid_Mins = 00;
                overtimedaily.data.OTD_Valid_MIns = 00;
                overtimedaily.data.OTD_Type = OvertimeType;
                overtimedaily.data.OTD_Id = "";
                // Fixed records are written with query flag W. Their approval fields stay null
                // unless a tier fills them.
                overtimedaily.data.OTD_Query = char.Parse("W");
                overtimedaily.data.OTD_Start_Date = default(DateTime?);
                overtimedaily.data.OTD_Start_Time = default(DateTime?);
                overtimedaily.data.OTD_Finish_Date = default(DateTime?);
                overtimedaily.data.OTD_Finish_Time = default(DateTime?);
                overtimedaily.data.OTD_Is_ShiftZoned = default(char?);

                if (DefaultOTFlag == false)
                {
                    dynamic wkd_ovc_code = 0, wkd_ovc_ot_aprv1 = 0, wkd_ovc_ot_aprv2 = 0;
                    double iDailyFixedMins = 0;
                    if (wkd != null)
                    {
                        // Now get the Overtime details - including get pay percentage, approval levels etc
                        if (count == 1)
                        {
                            // The tier length is read as a time of day and turned into minutes, so
                            // 02:30 gives 150. Each fixed column must parse as a date-time when
                            // the working day has data.
                            iDailyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H1.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H1.ToString()).Minute;
                        }
                        if (count == 2)
                        {
                            iDailyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H2.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H2.ToString()).Minute;
                        }
                        if (count == 3)
                        {
                            iDailyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H3.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H3.ToString()).Minute;
                        }
                        if (count == 4)
                        {
                            iDailyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H4.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H4.ToString()).Minute;
                        }
                        if (count == 5)
                        {
                            iDailyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H5.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H5.ToString()).Minute;
                        }

                        // The category code and the two approval values are read by building the
                        // column name from the tier number. Columns for all five tiers must
                        // therefore exist on the working-day data.
                        wkd_ovc_code = wkd != null && wkd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(wkd.data, string.Format("WKD_OTFixed_C{0}", count)) : 0;
                        wkd_ovc_ot_aprv1 = wkd != null && wkd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(wkd.data, string.Format("WKD_OTFixed_A{0}", count)) : 0;
                        wkd_ovc_ot_aprv2 = wkd != null && wkd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(wkd.data, string.Format("WKD_OTFixed1_A{0}", count)) : 0;
                    }
                    // A tier of zero length is skipped, and the remaining minutes pass unchanged
                    // to the next tier.
                    if (iDailyFixedMins > 0)
                    {
                        OGDMins = 0;
                        OvertimeCategories ovc = new OvertimeCategories(wkd_ovc_code);
                        // The category minimum is parsed from OVC_Min_Hrs and compared with the
                        // remaining minutes as it stands. When the remainder is below it, this
                        // tier writes nothing and the remainder moves on.
                        OGDMins = ovc != null && ovc.HasData() ? double.Parse(ovc.data.OVC_Min_Hrs.ToString()) : 0;
                        if (RemainingMinutes >= OGDMins)
                        {
                            // Remaining minutes that fit in the tier are written in full and end
                            // the method. Otherwise the tier is filled to its length and the rest
                            // is carried forward.
                            if (RemainingMinutes <= iDailyFixedMins)
                            {
                                
                                // Convert.ToInt32 rounds fractional minutes to the nearest
                                // integer, taking the even neighbour at exactly .5.
                                count_otd_mins += Convert.ToInt32(RemainingMinutes);
                                Minutes += count_otd_mins;
                                overtimedaily.data.OTD_OVC_Code = wkd_ovc_code;
                                overtimedaily.data.OTD_Mins = count_otd_mins;
                                // In this mapping, OTD_Authorised takes the OTFixed1_A column and
                                // OTD_Authorised1 takes the OTFixed_A column.
                                overtimedaily.data.OTD_Authorised = wkd_ovc_ot_aprv2;
                                overtimedaily.data.OTD_Authorised1 = wkd_ovc_ot_aprv1;
                                Business.OvertimeDaily overtimeobj =
                                    new Business.OvertimeDaily(overtimedaily.data);
                                OvertimeDailyRepository.Instance
                                    .InsertOverTimeDailyRecord(overtimeobj);
                                return Minutes;
                            }
                            else
                            {
                                
                                count_otd_mins += Convert.ToInt32(iDailyFixedMins);
                                Minutes += count_otd_mins;
                                overtimedaily.data.OTD_OVC_Code = wkd_ovc_code;
                                overtimedaily.data.OTD_Mins = count_otd_mins;
                                overtimedaily.data.OTD_Authorised = wkd_ovc_ot_aprv2;
                                overtimedaily.data.OTD_Authorised1 = wkd_ovc_ot_aprv1;
                                Business.OvertimeDaily overtimeobj =
                                    new Business.OvertimeDaily(overtimedaily.data);
                                OvertimeDailyRepository.Instance
                                    .InsertOverTimeDailyRecord(overtimeobj);
                                // Subtracting the whole tier length leaves what the next tier must
                                // absorb. For example, 150 minus a 60-minute tier leaves 90.
                                RemainingMinutes -= count_otd_mins;
                            }
                        }
                    }
                }
                else
                {
                    
                         OGDMins = 0;
                         dynamic ogd_ovc_code = 0, ogd_ovc_ot_aprv1 = 0, ogd_ovc_ot_aprv2 = 0;
                         double iDailyFixedMins = 0;
                         // The day-group branch mirrors the working-day branch but reads the
                         // OGD_Fixed columns of the group.
                         if (ogd != null)
                         {
                             // Now get the Overtime details - including get pay percentage, approval levels etc
                             if (count == 1)
                             {
                                 iDailyFixedMins = !ogd.HasData() ? 0 : DateTime.Parse(ogd.data.OGD_Fixed_H1.ToString()).Hour * 60 + DateTime.Parse(ogd.data.OGD_Fixed_H1.ToString()).Minute;
                             }
                             if (count == 2)
                             {
                                 iDailyFixedMins = !ogd.HasData() ? 0 : DateTime.Parse(ogd.data.OGD_Fixed_H2.ToString()).Hour * 60 + DateTime.Parse(ogd.data.OGD_Fixed_H2.ToString()).Minute;
                             }
                             if (count == 3)
                             {
                                 iDailyFixedMins = !ogd.HasData() ? 0 : DateTime.Parse(ogd.data.OGD_Fixed_H3.ToString()).Hour * 60 + DateTime.Parse(ogd.data.OGD_Fixed_H3.ToString()).Minute;
                             }
                             if (count == 4)
                             {
                                 iDailyFixedMins = !ogd.HasData() ? 0 : DateTime.Parse(ogd.data.OGD_Fixed_H4.ToString()).Hour * 60 + DateTime.Parse(ogd.data.OGD_Fixed_H4.ToString()).Minute;
                             }
                             if (count == 5)
                             {
                                 iDailyFixedMins = !ogd.HasData() ? 0 : DateTime.Parse(ogd.data.OGD_Fixed_H5.ToString()).Hour * 60 + DateTime.Parse(ogd.data.OGD_Fixed_H5.ToString()).Minute;
                             }

                             ogd_ovc_code = ogd != null && ogd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(ogd.data, string.Format("OGD_Fixed_C{0}", count)) : 0;
                             ogd_ovc_ot_aprv1 = ogd != null && ogd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(ogd.data, string.Format("OGD_Fixed_A{0}", count)) : 0;
                             ogd_ovc_ot_aprv2 = ogd != null && ogd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(ogd.data, string.Format("OGD_Fixed1_A{0}", count)) : 0;
                         }
                         if (iDailyFixedMins > 0)
                         {
                             OGDMins = 0;
                             OvertimeCategories ovc = new OvertimeCategories(ogd_ovc_code);
                             OGDMins = ovc != null && ovc.HasData() ? double.Parse(ovc.data.OVC_Min_Hrs.ToString()) : 0;
                             if (RemainingMinutes >= OGDMins)
                             {
                                 if (RemainingMinutes <= iDailyFixedMins)
                                 {

                                     count_otd_mins += Convert.ToInt32(RemainingMinutes);
                                     Minutes += count_otd_mins;
                                     overtimedaily.data.OTD_OVC_Code = ogd_ovc_code;
                                     overtimedaily.data.OTD_Mins = count_otd_mins;
                                     overtimedaily.data.OTD_Authorised = ogd_ovc_ot_aprv2;
                                     overtimedaily.data.OTD_Authorised1 = ogd_ovc_ot_aprv1;
                                     Business.OvertimeDaily overtimeobj = new Business.OvertimeDaily(overtimedaily.data);
                                     OvertimeDailyRepository.Instance.InsertOverTimeDailyRecord(overtimeobj);
                                     return Minutes;
                                 }
                                 else
                                 {

                                     count_otd_mins += Convert.ToInt32(iDailyFixedMins);
                                     Minutes += count_otd_mins;
                                     overtimedaily.data.OTD_OVC_Code = ogd_ovc_code;
                                     overtimedaily.data.OTD_Mins = count_otd_mins;
                                     overtimedaily.data.OTD_Authorised = ogd_ovc_ot_aprv2;
                                     overtimedaily.data.OTD_Authorised1 = ogd_ovc_ot_aprv1;
                                     Business.OvertimeDaily overtimeobj = new Business.OvertimeDaily(overtimedaily.data);
                                     OvertimeDailyRepository.Instance.InsertOverTimeDailyRecord(overtimeobj);
                                     RemainingMinutes -= count_otd_mins;
                                 }
                             }
                         }
                }
            }
            // Reached when all five tiers are used or skipped. Minutes still remaining after the
            // last tier are not written anywhere.
            return Minutes;
        }

        /// <summary>
        /// Same five-tier split as GetFixedDailyOvertime, but the tiers come from the overtime
        /// shift group for the clock number, date and shift, with the shift's working day used when
        /// there is no group. Example: 200 input minutes with tiers of 02:00 and 02:00 insert 120,
        /// then 80, and return 200.
        /// </summary>
        private double GetFixedShiftOvertime(int ClockNumber,
                                             double inputMins,
                                             DateTime ShiftDate,
                                             string OvertimeType,
                                             string ShiftCode)
        {
            bool DefaultOTFlag = true;

            double Minutes = 0,
                   OGDMins = 0,
                   RemainingMinutes;

            RemainingMinutes = inputMins;

            bool CreatedOvertimeGroupShift = false;

            Business.Employees employee = new Employees(ClockNumber);

            if (employee == null)
                return 0;

            String jecEmpActCode = employee.data.EMP_ACT_Code;
            String jecEmpCCCode = employee.data.EMP_CC_Code;

            String pay_select = employee.data.EMP_Pay_Select.ToString();

            // DUAL
            string cmp_code = employee.data.EMP_CMP_Code;
            string cp_cc_code = CostCentresRepository.Instance
                                    .GetDefaultCostCentre(ClockNumber, ShiftDate, 
                                                          ShiftDate, cmp_code, ShiftCode);
            cp_cc_code = cp_cc_code != "" ? cp_cc_code : employee.data.EMP_CC_Code;


            if (RemainingMinutes < 0)
            {
              return 0;
            }
            if (RemainingMinutes == 0)
            {
                return 0;
            }

            // The shift group lookup is keyed by clock number, date and shift code, so different
            // shifts on one day can use different tiers.
            Business.Overtime_Group_Shift OGS = Overtime_Group_ShiftRepository.Instance
                .GetOvertime_Group_Shift_For_ClockNo_Date_Shift(ClockNumber, ShiftDate, ShiftCode);

            WorkingDays wkd = new WorkingDays();
            if (OGS == null || !OGS.HasData())
            {
                DefaultOTFlag = false;

                wkd = WorkingDaysRepository.Instance.GetWorkingDaysForShift(ShiftCode);
                // Marks that the working day is standing in for a shift group, so the shift record
                // is stamped below.
                CreatedOvertimeGroupShift = true;
            }


            if (wkd != null || wkd.HasData())
            {
                // When Default set flag, we must set the wkd group when they dont fit into an owg
                if (CreatedOvertimeGroupShift)
                {
                    // The shift record is stamped with the working day's overtime group code,
                    // tying the shift to that group for later lookups.
                    Shift_RecordsRepository.Instance.update_Shift_OGS_Code(ClockNumber, ShiftDate, ShiftCode, wkd.data.WKD_OVG_Code);  

                }
            }


            // CHECK FOR THE FIXED OVERTIME SETTINGS - There are 5 sets to check for ...

            for (int count = 1; count <= 5; count++)
            {

                int count_otd_mins = 0;
                OvertimeDaily overtimedaily = new OvertimeDaily();
                overtimedaily.data.OTD_Clock_No = ClockNumber;
                overtimedaily.data.OTD_Shift_Date = ShiftDate;
                overtimedaily.data.OTD_WKD_Code = ShiftCode;
                overtimedaily.data.OTD_ACT_Code = jecEmpActCode;
                overtimedaily.data.OTD_CC_Code = jecEmpCCCode;
                overtimedaily.data.OTD_OVC_Code = "";
                overtimedaily.data.OTD_Mins = 00;
                overtimedaily.data.OTD_Hourly_Rate = default(decimal);
                overtimedaily.data.OTD_Factor = 00;
                // In this variant the approval and shift-zoned flags start as blank characters
                // rather than null.
                overtimedaily.data.OTD_Authorised = char.Parse(" ");
                overtimedaily.data.OTD_Authorised1 = char.Parse(" ");
                overtimedaily.data.OTD_Invalid_Mins = 00;
                overtimedaily.data.OTD_Valid_MIns = 00;
                overtimedaily.data.OTD_Type = OvertimeType;
                overtimedaily.data.OTD_Id = "";
                overtimedaily.data.OTD_Query = char.Parse("W");
                overtimedaily.data.OTD_Start_Date = default(DateTime?);
                overtimedaily.data.OTD_Start_Time = default(DateTime?);
                overtimedaily.data.OTD_Finish_Date = default(DateTime?);
                overtimedaily.data.OTD_Finish_Time = default(DateTime?);
                overtimedaily.data.OTD_Is_ShiftZoned = char.Parse(" ");

                if (DefaultOTFlag == false)
                {
                    dynamic wkd_ovc_code = " ", wkd_ovc_ot_aprv1 = " ", wkd_ovc_ot_aprv2 = " ";
                    double iWeeklyFixedMins = 0;

                    if (wkd != null)
                    {

                        // Now get the Overtime details - including get pay percentage,
                        // approval levels etc
                        if (count == 1)
                        {
                            // The same time-of-day-to-minutes conversion as the daily tiers: 01:45
                            // gives 105.
                            iWeeklyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H1.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H1.ToString()).Minute;
                        }
                        if (count == 2)
                        {
                            iWeeklyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H2.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H2.ToString()).Minute;
                        }
                        if (count == 3)
                        {
                            iWeeklyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H3.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H3.ToString()).Minute;
                        }
                        if (count == 4)
                        {
                            iWeeklyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H4.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H4.ToString()).Minute;
                        }
                        if (count == 5)
                        {
                            iWeeklyFixedMins = !wkd.HasData() ? 0 : DateTime.Parse(wkd.data.WKD_OTFixed_H5.ToString()).Hour * 60 + DateTime.Parse(wkd.data.WKD_OTFixed_H5.ToString()).Minute;
                        }
                        // Tier columns are read by name from the tier number. Blank strings stand
                        // in when the working day has no data.
                        wkd_ovc_code = wkd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(wkd.data, string.Format("WKD_OTFixed_C{0}", count)) : " ";
                        wkd_ovc_ot_aprv1 = wkd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(wkd.data, string.Format("WKD_OTFixed_A{0}", count)) : " ";
                        wkd_ovc_ot_aprv2 = wkd.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(wkd.data, string.Format("WKD_OTFixed1_A{0}", count)) : " ";
                    }
                    if (iWeeklyFixedMins > 0)
                    {
                        OGDMins = 0;

                        OvertimeCategories ovc = new OvertimeCategories(wkd_ovc_code);
                        OGDMins = ovc != null && ovc.HasData() ? double.Parse(ovc.data.OVC_Min_Hrs.ToString()) : 0;
                        if (RemainingMinutes >= OGDMins)
                        {
                            // A remainder that fits the tier ends the method; a larger one fills
                            // the tier and carries the rest.
                            if (RemainingMinutes <= iWeeklyFixedMins)
                            {
                                count_otd_mins += Convert.ToInt32(RemainingMinutes);
                                Minutes += count_otd_mins;
                                overtimedaily.data.OTD_OVC_Code = wkd_ovc_code;
                                overtimedaily.data.OTD_Mins = count_otd_mins;
                                // OTD_Authorised takes the OTFixed1_A column and OTD_Authorised1
                                // takes the OTFixed_A column, as in the daily variant.
                                overtimedaily.data.OTD_Authorised = wkd_ovc_ot_aprv2;
                                overtimedaily.data.OTD_Authorised1 = wkd_ovc_ot_aprv1;
                                Business.OvertimeDaily overtimeobj =
                                    new Business.OvertimeDaily(overtimedaily.data);
                                OvertimeDailyRepository.Instance
                                    .InsertOverTimeDailyRecord(overtimeobj);
                                return Minutes;
                            }
                            else
                            {
                                count_otd_mins += Convert.ToInt32(iWeeklyFixedMins);
                                Minutes += count_otd_mins;
                                overtimedaily.data.OTD_OVC_Code = wkd_ovc_code;
                                overtimedaily.data.OTD_Mins = count_otd_mins;
                                overtimedaily.data.OTD_Authorised = wkd_ovc_ot_aprv2;
                                overtimedaily.data.OTD_Authorised1 = wkd_ovc_ot_aprv1;
                                Business.OvertimeDaily overtimeobj =
                                    new Business.OvertimeDaily(overtimedaily.data);
                                OvertimeDailyRepository.Instance
                                    .InsertOverTimeDailyRecord(overtimeobj);
                                RemainingMinutes -= count_otd_mins;
                            }
                        }
                    }
                }
                else
                {
                    // default case overtime calc
                    dynamic ogs_ovc_code = " ", ogs_ovc_ot_aprv1 = " ", ogs_ovc_ot_aprv2 = " ";
                    double iWeeklyFixedMins = 0;

                    // The shift-group branch reads the OGS_Fixed columns of the group.
                    if (OGS != null)
                    {
                        // Now get the Overtime details - including get pay percentage, 
                        // approval levels etc
                        if (count == 1)
                        {
                            iWeeklyFixedMins = !OGS.HasData() ? 0 : DateTime.Parse(OGS.data.OGS_Fixed_H1.ToString()).Hour * 60 + DateTime.Parse(OGS.data.OGS_Fixed_H1.ToString()).Minute;
                        }
                        if (count == 2)
                        {
                            iWeeklyFixedMins = !OGS.HasData() ? 0 : DateTime.Parse(OGS.data.OGS_Fixed_H2.ToString()).Hour * 60 + DateTime.Parse(OGS.data.OGS_Fixed_H2.ToString()).Minute;
                        }
                        if (count == 3)
                        {
                            iWeeklyFixedMins = !OGS.HasData() ? 0 : DateTime.Parse(OGS.data.OGS_Fixed_H3.ToString()).Hour * 60 + DateTime.Parse(OGS.data.OGS_Fixed_H3.ToString()).Minute;
                        }
                        if (count == 4)
                        {
                            iWeeklyFixedMins = !OGS.HasData() ? 0 : DateTime.Parse(OGS.data.OGS_Fixed_H4.ToString()).Hour * 60 + DateTime.Parse(OGS.data.OGS_Fixed_H4.ToString()).Minute;
                        }
                        if (count == 5)
                        {
                            iWeeklyFixedMins = !OGS.HasData() ? 0 : DateTime.Parse(OGS.data.OGS_Fixed_H5.ToString()).Hour * 60 + DateTime.Parse(OGS.data.OGS_Fixed_H5.ToString()).Minute;
                        }
                        ogs_ovc_code = OGS != null && OGS.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(OGS.data, string.Format("OGS_Fixed_C{0}", count)) : " ";
                        ogs_ovc_ot_aprv1 = OGS != null && OGS.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(OGS.data, string.Format("OGS_Fixed_A{0}", count)) : " ";
                        ogs_ovc_ot_aprv2 = OGS != null && OGS.HasData() ? iTimeBusinessLayer.Helper.GeneralHelper.GetDynamicProperty(OGS.data, string.Format("OGS_Fixed1_A{0}", count)) : " ";
                    }
                    if (iWeeklyFixedMins > 0)
                    {
                        OGDMins = 0;

                        OvertimeCategories ovc = new OvertimeCategories(ogs_ovc_code);
                        OGDMins = ovc != null && ovc.HasData() ? double.Parse(ovc.data.OVC_Min_Hrs.ToString()) : 0;
                        if (RemainingMinutes >= OGDMins)
                        {
                            if (RemainingMinutes <= iWeeklyFixedMins)
                            {
                                count_otd_mins += Convert.ToInt32(RemainingMinutes);
                                Minutes += count_otd_mins;
                                overtimedaily.data.OTD_OVC_Code = ogs_ovc_code;
                                overtimedaily.data.OTD_Mins = count_otd_mins;
                                overtimedaily.data.OTD_Authorised = ogs_ovc_ot_aprv2;
                                overtimedaily.data.OTD_Authorised1 = ogs_ovc_ot_aprv1;
                                Business.OvertimeDaily overtimeobj = new Business.OvertimeDaily(overtimedaily.data);
                                OvertimeDailyRepository.Instance
                                    .InsertOverTimeDailyRecord(overtimeobj);
                                return Minutes;
                            }
                            else
                            {
                                count_otd_mins += Convert.ToInt32(iWeeklyFixedMins);
                                Minutes += count_otd_mins;
                                overtimedaily.data.OTD_OVC_Code = ogs_ovc_code;
                                overtimedaily.data.OTD_Mins = count_otd_mins;
                                overtimedaily.data.OTD_Authorised = ogs_ovc_ot_aprv2;
                                overtimedaily.data.OTD_Authorised1 = ogs_ovc_ot_aprv1;
                                Business.OvertimeDaily overtimeobj = new Business.OvertimeDaily(overtimedaily.data);
                                OvertimeDailyRepository.Instance
                                    .InsertOverTimeDailyRecord(overtimeobj);
                                RemainingMinutes -= count_otd_mins;
                            }
                        }
                    }
                }
            }
            // Minutes left after the fifth tier are not recorded.
            return Minutes;
        }

        /// <summary>
        /// Writes "DZ" records for the minutes each activity ticket spends inside the zoned
        /// overtime windows (sets 1 to 4) of the day's overtime group, or of the shift's working
        /// day when there is no group. It first clears the day's records of type Typex for this
        /// shift code. The return value is the total overlap of the records written, and it is
        /// forced to 0 when the timed-target flag is "Y".
        /// </summary>
        private int GetZonedOvertime(string Typex,
                                     int ClockNumber,
                                     String ShiftCode,
                                     DateTime ShiftDate)
        {
            // DefaultOTFlag stays true while a day group exists. When it is false, the working day
            // for the shift supplies the zone windows and the timed-target flag.
            bool DefaultOTFlag = true;

            // Both S and D set this to Y, so every record written here carries Y in
            // OTD_Is_ShiftZoned. Any other Typex loads no tickets and writes nothing.
            string shiftFlag = ""; //defaults to daily flag, change when shift required
            int diffmins = 0;
            int totalmins = 0;

            OvertimeGroupDay ogd = OvertimeGroupDayRepository.Instance.GetOvertimeGroupDayForClockNoDate(ClockNumber, ShiftDate);

            WorkingDays wkd = new WorkingDays();
            if (ogd == null || !ogd.HasData())
            {
                DefaultOTFlag = false;

                wkd = WorkingDaysRepository.Instance.GetWorkingDaysForShift(ShiftCode);
            }

            // Zone windows need either a day group or the shift's working day with data.
            if (ogd.HasData() || wkd.HasData())
            {

                ActivityRecords actrec = new ActivityRecords();
                List<ActivityRecords> actrecords = new List<ActivityRecords>();


                // Type S loads the tickets on this shift code for the date. Type D loads all the
                // day's tickets.
                if (Typex == "S")
                {
                    shiftFlag = "Y";
                    actrecords = ActivityRecordsRepository.Instance
                        .GetActivityRecordsClockNoShiftDateForShift(ClockNumber,
                                                                    ShiftDate, 
                                                                    ShiftCode);
                }
                else if (Typex == "D")
                {
                    shiftFlag = "Y";
                    actrecords = ActivityRecordsRepository.Instance
                        .GetActivityRecordsClockNoShiftDateForDaily(ClockNumber, 
                                                                    ShiftDate);
                }

                // Existing records for this day and shift are cleared, with Typex as the type,
                // before any ticket is scanned.
                OvertimeDailyRepository.Instance
                    .DeleteOverTimeDailyRecordsinDateRange(ClockNumber, 
                                                           ShiftDate,
                                                           ShiftDate, Typex, ShiftCode);

                // RETRIEVE THE ACTIVITY TYPE DETAILS
                foreach (ActivityRecords actticket in actrecords)
                {
                    DateTime s = DateTime.MinValue, f = DateTime.MinValue;
                    string strcode;

                    Shift_Records Shiftrecord = new Shift_Records();

                    strcode = actticket.data.ACR_WKD_Code;

                    bool _bIsShiftOT = Shift_RecordsRepository.Instance
                        .CheckIsShiftOT(ClockNumber, ShiftDate, strcode);

                    // For type S, a ticket whose shift is not flagged as shift overtime only has
                    // its S records cleared and adds no minutes.
                    if (Typex == "S" && !_bIsShiftOT)
                    {
                        OvertimeDailyRepository.Instance
                            .DeleteOverTimeDailyRecordsinDateRange(ClockNumber, 
                                                                   ShiftDate, 
                                                                   ShiftDate, "S", 
                                                                   actticket.data.ACR_WKD_Code);
                        continue;
                    }

                    // Ticket start and finish are built from separate date and time columns. A
                    // ticket with no finish date is skipped. A missing start date leaves s at
                    // DateTime.MinValue, which is earlier than every window.
                    if (actticket.data.ACR_Start_Date != null)
                    {
                        s = Convert.ToDateTime(actticket.data.ACR_Start_Date);

                        DateTime st = Convert.ToDateTime(actticket.data.ACR_Start_Time);
                        s = s.Add(st.TimeOfDay);
                    }
                    if (actticket.data.ACR_Finish_Date != null)
                    {
                        f = Convert.ToDateTime(actticket.data.ACR_Finish_Date);
                        DateTime st_f = Convert.ToDateTime(actticket.data.ACR_Finish_Time);
                        f = f.Add(st_f.TimeOfDay);
                    }
                    else
                    {
                        continue;
                    }

                    // LOOP THROUGH THE RESULT SETS
                    for (int count = 1; count < 5; count++)
                    {
                        if (DefaultOTFlag == false)
                        {

                            // Now get the Overtime details
                            dynamic wkd_ovc_ot_start = iTimeBusinessLayer.Helper
                                .GeneralHelper.GetDynamicProperty(wkd.data, 
                                                                  string.Format("WKD_OTZoned_S{0}", count));
                            dynamic wkd_ovc_ot_end = iTimeBusinessLayer.Helper
                                .GeneralHelper.GetDynamicProperty(wkd.data, 
                                                                  string.Format("WKD_OTZoned_F{0}", count));

                            DateTime OT_Start_Time = Convert.ToDateTime(wkd_ovc_ot_start);
                            DateTime OT_End_Time = Convert.ToDateTime(wkd_ovc_ot_end);

                            if (OT_Start_Time.ToLongTimeString() != "00:00:00" ||
                                OT_End_Time.ToLongTimeString() != "00:00:00")
                            {
                                // Each window is tried on the day before, the same day and the day
                                // after (offsets -1, 0 and +1 from i - 2). The window start is
                                // anchored on the ticket's start date and the end on its finish
                                // date, so tickets near midnight can overlap a window on an
                                // adjacent day.
                                for (int i = 1; i < 4; i++)
                                {
                                    DateTime from_s = Convert.ToDateTime(actticket.data.ACR_Start_Date);
                                    from_s = from_s.Add(OT_Start_Time.TimeOfDay);
                                    from_s = from_s.AddDays(i - 2);

                                    DateTime from_f =
                                            Convert.ToDateTime(actticket.data.ACR_Finish_Date);
                                    from_f = from_f.Add(OT_End_Time.TimeOfDay);
                                    from_f = from_f.AddDays(i - 2);

                                    // When the end lands before the start, the end is moved to
                                    // exactly one day after the start.
                                    if (from_s > from_f)
                                    {
                                        from_f = from_s.AddDays(1);
                                    }

                                    // Equal sentinel values mean no overlap. A record is written
                                    // only when st and ft differ.
                                    DateTime st = Convert.ToDateTime("1900-01-01");
                                    DateTime ft = Convert.ToDateTime("1900-01-01");

                                    // Works out the overlap of the ticket [s, f] with the window
                                    // [from_s, from_f]. Example: ticket 16:00–20:00 and window
                                    // 18:00–22:00 on the same day give st 18:00 and ft 20:00,
                                    // which is 120 minutes. The day-before and day-after windows
                                    // give no overlap.
                                    if (s <= from_s)
                                    {

                                        if (f > from_s)
                                        {
                                            st = from_s;
                                            if (f > from_f)
                                            {
                                                ft = from_f;
                                            }
                                            else
                                            {
                                                ft = f;
                                            }
                                        }
                                    }
                                    else if (s <= from_f)
                                    {
                                        st = s;
                                        if (f >= from_f)
                                        {
                                            ft = from_f;
                                        }
                                        else
                                        {
                                            ft = f;
                                        }
                                    }

                                    if (st != ft)
                                    {
                                        TimeSpan ts = ft.Subtract(st);
                                        // Minutes are cut to whole minutes and summed into
                                        // totalmins, the method's return value.
                                        diffmins = (int)Math.Abs(ts.TotalMinutes);
                                        totalmins += diffmins;
                                        // Now get the Overtime details
                                        dynamic wkd_ovc_code = iTimeBusinessLayer.Helper
                                                                .GeneralHelper.GetDynamicProperty(wkd.data, 
                                                                string.Format("WKD_OTZoned_C{0}", count));

                                        dynamic wkd_ovc_ot_aprv1 = iTimeBusinessLayer.Helper
                                                               .GeneralHelper.GetDynamicProperty(wkd.data,
                                                                string.Format("WKD_OTZoned1_A{0}", count));
                                        // Here OTD_Authorised takes the OTZoned1_A column and
                                        // OTD_Authorised1 takes the OTZoned_A column.
                                        dynamic wkd_ovc_ot_aprv2 = iTimeBusinessLayer.Helper
                                                               .GeneralHelper.GetDynamicProperty(wkd.data,
                                                                string.Format("WKD_OTZoned_A{0}", count));

                                        Business.OvertimeDaily overtimedaily = new Business.OvertimeDaily();
                                        overtimedaily.data.OTD_Clock_No = ClockNumber;
                                        overtimedaily.data.OTD_Shift_Date = ShiftDate;
                                        overtimedaily.data.OTD_WKD_Code = ShiftCode;
                                        overtimedaily.data.OTD_ACT_Code = actticket.data.ACR_ACT_Code.HasData() ? actticket.data.ACR_ACT_Code : " ";
                                        overtimedaily.data.OTD_CC_Code = actticket.data.ACR_CC_Code.HasData() ? actticket.data.ACR_CC_Code : " ";
                                        overtimedaily.data.OTD_OVC_Code = wkd_ovc_code;
                                        overtimedaily.data.OTD_Mins = diffmins;
                                        overtimedaily.data.OTD_Hourly_Rate = default(decimal);
                                        overtimedaily.data.OTD_Factor = 00;
                                        overtimedaily.data.OTD_Authorised = wkd_ovc_ot_aprv1;
                                        overtimedaily.data.OTD_Authorised1 = wkd_ovc_ot_aprv2;
                                        overtimedaily.data.OTD_Invalid_Mins = 00;
                                        overtimedaily.data.OTD_Valid_MIns = 00;
                                        overtimedaily.data.OTD_Type = "DZ";
                                        overtimedaily.data.OTD_Id = "";
                                        overtimedaily.data.OTD_Query = char.Parse(" ");
                                        // Working-day records hold the overlap only in the date
                                        // fields and leave the time fields null. The day-group
                                        // branch also fills the time fields.
                                        overtimedaily.data.OTD_Start_Date = st;
                                        overtimedaily.data.OTD_Start_Time = default(DateTime?);
                                        overtimedaily.data.OTD_Finish_Date = ft;
                                        overtimedaily.data.OTD_Finish_Time = default(DateTime?);
                                        overtimedaily.data.OTD_Is_ShiftZoned = char.Parse(shiftFlag);

                                        Business.OvertimeDaily ods =
                                            new Business.OvertimeDaily(overtimedaily.data);
                                        OvertimeDailyRepository.Instance
                                            .InsertOverTimeDailyRecord(ods);

                                    }
                                }
                            }
                        }
                        else
                        {


                            // The day-group branch reads the OGD_Zoned columns with the same
                            // overlap rules as the working-day branch.
                            dynamic ogd_ovc_ot_start = iTimeBusinessLayer.Helper
                                .GeneralHelper.GetDynamicProperty(ogd.data,
                                     string.Format("OGD_Zoned_S{0}", count));

                            dynamic ogd_ovc_ot_end = iTimeBusinessLayer.Helper
                                .GeneralHelper.GetDynamicProperty(ogd.data, 
                                     string.Format("OGD_Zoned_F{0}", count));

                            DateTime OT_Start_Time = Convert.ToDateTime(ogd_ovc_ot_start);
                            DateTime OT_End_Time = Convert.ToDateTime(ogd_ovc_ot_end);
                            if (OT_Start_Time.ToLongTimeString() != "00:00:00" ||
                                OT_End_Time.ToLongTimeString() != "00:00:00")
                            {
                                for (int i = 1; i < 4; i++)
                                {
                                    DateTime from_s = Convert.ToDateTime(actticket.data.ACR_Start_Date);
                                    from_s = from_s.Add(OT_Start_Time.TimeOfDay);
                                    from_s = from_s.AddDays(i - 2);

                                    DateTime from_f = Convert.ToDateTime(actticket.data.ACR_Finish_Date);
                                    from_f = from_f.Add(OT_End_Time.TimeOfDay);
                                    from_f = from_f.AddDays(i - 2);

                                    if (from_s > from_f)
                                    {
                                        from_f = from_s.AddDays(1);
                                    }

                                    DateTime st = Convert.ToDateTime("1900-01-01");
                                    DateTime ft = Convert.ToDateTime("1900-01-01");

                                    if (s <= from_s)
                                    {
                                        if (f > from_s)
                                        {
                                            st = from_s;
                                            if (f > from_f)
                                            {
                                                ft = from_f;
                                            }
                                            else
                                            {
                                                ft = f;
                                            }
                                        }
                                    }
                                    else if (s <= from_f)
                                    {
                                        st = s;

                                        if (f >= from_f)
                                        {
                                            ft = from_f;
                                        }
                                        else
                                        {
                                            ft = f;
                                        }
                                    }

                                    if (st != ft)
                                    {
                                        TimeSpan ts = ft.Subtract(st);
                                        diffmins = (int)Math.Abs(ts.TotalMinutes);
                                        totalmins += diffmins;

                                        // The HH:mm strings are parsed back into DateTime values.
                                        // The time fields therefore hold the current date with the
                                        // overlap's hour and minute, and seconds are dropped.
                                        string string_d_st = st.ToString("HH:mm");
                                        string string_d_ft = ft.ToString("HH:mm");

                                        // Now get the Overtime details
                                        dynamic atwd_ovc_code = ogd != null && ogd.HasData() ? iTimeBusinessLayer.Helper
                                                               .GeneralHelper.GetDynamicProperty(ogd.data,
                                                                string.Format("OGD_Zoned_C{0}", count)) : 0;
                                        dynamic atwd_ovc_ot_aprv1 = ogd != null && ogd.HasData() ? iTimeBusinessLayer.Helper
                                                               .GeneralHelper.GetDynamicProperty(ogd.data,
                                                                string.Format("OGD_Zoned1_A{0}", count)) : 0;
                                        dynamic atwd_ovc_ot_aprv2 = ogd != null && ogd.HasData() ? iTimeBusinessLayer.Helper
                                                               .GeneralHelper.GetDynamicProperty(ogd.data,
                                                                string.Format("OGD_Zoned_A{0}", count)) : 0;

                                        Business.OvertimeDaily overtimedaily = new Business.OvertimeDaily();

                                        overtimedaily.data.OTD_Clock_No = ClockNumber;
                                        overtimedaily.data.OTD_Shift_Date = ShiftDate;
                                        overtimedaily.data.OTD_WKD_Code = ShiftCode;
                                        overtimedaily.data.OTD_ACT_Code = actticket.data.ACR_ACT_Code.HasData() ? actticket.data.ACR_ACT_Code : " ";
                                        overtimedaily.data.OTD_CC_Code = actticket.data.ACR_CC_Code.HasData() ? actticket.data.ACR_CC_Code : " ";
                                        overtimedaily.data.OTD_OVC_Code = atwd_ovc_code;
                                        overtimedaily.data.OTD_Mins = diffmins;
                                        overtimedaily.data.OTD_Hourly_Rate = default(decimal);
                                        overtimedaily.data.OTD_Factor = 00;
                                        overtimedaily.data.OTD_Authorised = atwd_ovc_ot_aprv1;
                                        overtimedaily.data.OTD_Authorised1 = atwd_ovc_ot_aprv2;
                                        overtimedaily.data.OTD_Invalid_Mins = 00;
                                        overtimedaily.data.OTD_Valid_MIns = 00;
                                        overtimedaily.data.OTD_Type = "DZ";
                                        overtimedaily.data.OTD_Id = "";
                                        overtimedaily.data.OTD_Query = char.Parse(" ");
                                        overtimedaily.data.OTD_Start_Date = st;
                                        overtimedaily.data.OTD_Start_Time = Convert.ToDateTime(string_d_st);
                                        overtimedaily.data.OTD_Finish_Date = ft;
                                        overtimedaily.data.OTD_Finish_Time = Convert.ToDateTime(string_d_ft);
                                        overtimedaily.data.OTD_Is_ShiftZoned = char.Parse(shiftFlag);

                                        Business.OvertimeDaily ods = new Business.OvertimeDaily(overtimedaily.data);
                                        OvertimeDailyRepository.Instance.InsertOverTimeDailyRecord(ods);
                                    }
                                }
                            }

                        }
                    }

                }
            }
            // When the active source's OTTimedTarget is Y, the records stay written but 0 is
            // returned. Callers then subtract no zoned minutes from worked time.
            if (DefaultOTFlag == false)
            {
                // Add any target hours for the dates scanned
                if (wkd != null)
                {
                    if (wkd.data.WKD_OTTimedTarget == char.Parse("Y"))
                    {
                        totalmins = 0;
                    }
                }
            }
            else
            {
                // Add any target hours for the dates scanned
                if (ogd != null)
                {
                    if (ogd.data.OGD_OTTimedTarget == char.Parse("Y"))
                    {
                        totalmins = 0;
                    }
                }
            }
            return totalmins;
        }

        /// <summary>
        /// Splits the week's surplus across the weekly group's tiers 1 to 4, found again by group
        /// code, and inserts one WK record per tier used, dated on the week end. Example: a
        /// 300-minute surplus with tier 1 of 240 and tier 2 of 480 writes 240 and then 60.
        /// </summary>
        private void weeklyOvertime(int ClockNumber,
                                    string p_WeeklyCode,
                                    double p_WeeklyMins,
                                    DateTime p_WeekEnd)
        {
            double Minutes = 0, OGDMins = 0, RemainingMinutes;

            RemainingMinutes = p_WeeklyMins;

            Business.Employees employee = new Employees(ClockNumber);

            String jecEmpActCode = employee.data.EMP_ACT_Code;
            String jecEmpCCCode = employee.data.EMP_CC_Code;

            // Zero or a negative surplus writes nothing.
            if (RemainingMinutes > 0)
            {
                // Create a Overtime Group Week or Shift Record - this record will
                // be based on the number of shifts that exist
                // Default this record to not recalculate
                OvertimeGroupWeek owg = OvertimeGroupWeekRepository.Instance
                    .GetOvertimeGroupWeekForWeeklyOT(p_WeeklyCode);


                // CHECK FOR THE FIXED OVERTIME SETTINGS

                if (owg.HasData() && owg != null)
                {

                    // There are 5 sets to check for ...
                    for (int count = 1; count < 5; count++)
                    {
                        int count_otd_mins = 0;

                        dynamic wkd_ovc_code = 0, wkd_ovc_ot_aprv1 = 0, wkd_ovc_ot_aprv2 = 0;
                        OvertimeDaily overtimedaily = new OvertimeDaily();
                        overtimedaily.data.OTD_Clock_No = ClockNumber;
                        overtimedaily.data.OTD_Shift_Date = p_WeekEnd;
                        overtimedaily.data.OTD_WKD_Code = p_WeeklyCode;
                        overtimedaily.data.OTD_ACT_Code = jecEmpActCode;
                        overtimedaily.data.OTD_CC_Code = jecEmpCCCode;
                        overtimedaily.data.OTD_OVC_Code = "";
                        overtimedaily.data.OTD_Mins = 00;
                        overtimedaily.data.OTD_Hourly_Rate = default(decimal);
                        overtimedaily.data.OTD_Factor = 00;
                        overtimedaily.data.OTD_Authorised = default(char?);
                        overtimedaily.data.OTD_Authorised1 = default(char?);
                        overtimedaily.data.OTD_Invalid_Mins = 00;
                        overtimedaily.data.OTD_Valid_MIns = 00;
                        overtimedaily.data.OTD_Type = "WK";
                        overtimedaily.data.OTD_Id = "";
                        overtimedaily.data.OTD_Query = char.Parse("W");
                        overtimedaily.data.OTD_Start_Date = default(DateTime?);
                        overtimedaily.data.OTD_Start_Time = default(DateTime?);
                        overtimedaily.data.OTD_Finish_Date = default(DateTime?);
                        overtimedaily.data.OTD_Finish_Time = default(DateTime?);
                        overtimedaily.data.OTD_Is_ShiftZoned = default(char?);


                        // Now get the Overtime details - including get pay percentage,
                        // approval levels etc
                        double iWeeklyFixedMins = owg.HasData() ? iTimeBusinessLayer.Helper
                                                   .GeneralHelper.GetDynamicProperty(owg.data,
                                                    string.Format("OGW_Weekly_H{0}", count)) : 0;
                        // Weekly tier lengths come straight from the OGW_Weekly_H columns as
                        // numbers. They are not parsed from a time of day as the daily tiers are.
                        wkd_ovc_code = owg.HasData() ? iTimeBusinessLayer.Helper
                            .GeneralHelper.GetDynamicProperty(owg.data,
                            string.Format("OGW_Weekly_C{0}", count)) : 0;

                        wkd_ovc_ot_aprv1 = owg.HasData() ? iTimeBusinessLayer.Helper
                            .GeneralHelper.GetDynamicProperty(owg.data,
                            string.Format("OGW_Weekly_A{0}", count)) : 0;

                        wkd_ovc_ot_aprv2 = owg.HasData() ? iTimeBusinessLayer.Helper
                            .GeneralHelper.GetDynamicProperty(owg.data,
                            string.Format("OGW_Weekly1_A{0}", count)) : 0;

                        if (iWeeklyFixedMins > 0)
                        {
                            OGDMins = 0;

                            OvertimeCategories ovc = new OvertimeCategories(wkd_ovc_code);
                            OGDMins = ovc != null && ovc.HasData() ? double.Parse(ovc.data.OVC_Min_Hrs.ToString()) : 0;
                            if (RemainingMinutes >= OGDMins)
                            {
                                // A remainder that fits the tier is written and ends the method.
                                // Otherwise the tier is filled and the rest carried forward, the
                                // same as the daily tiers.
                                if (RemainingMinutes <= iWeeklyFixedMins)
                                {
                                    Minutes = Convert.ToInt32(RemainingMinutes);
                                    count_otd_mins += Convert.ToInt32(Minutes);
                                    overtimedaily.data.OTD_OVC_Code = wkd_ovc_code;
                                    overtimedaily.data.OTD_Mins = count_otd_mins;
                                    // OTD_Authorised takes the Weekly1_A column and
                                    // OTD_Authorised1 takes the Weekly_A column.
                                    overtimedaily.data.OTD_Authorised = wkd_ovc_ot_aprv2;
                                    overtimedaily.data.OTD_Authorised1 = wkd_ovc_ot_aprv1;
                                    Business.OvertimeDaily overtimeobj = new Business.OvertimeDaily(overtimedaily.data);
                                    OvertimeDailyRepository.Instance.InsertOverTimeDailyRecord(overtimeobj);
                                    return;
                                }
                                else
                                {
                                    Minutes = Convert.ToInt32(iWeeklyFixedMins);
                                    count_otd_mins += Convert.ToInt32(Minutes);
                                    overtimedaily.data.OTD_OVC_Code = wkd_ovc_code; 
                                    overtimedaily.data.OTD_Mins = count_otd_mins;
                                    overtimedaily.data.OTD_Authorised = wkd_ovc_ot_aprv2;
                                    overtimedaily.data.OTD_Authorised1 = wkd_ovc_ot_aprv1;
                                    Business.OvertimeDaily overtimeobj = new Business.OvertimeDaily(overtimedaily.data);
                                    OvertimeDailyRepository.Instance.InsertOverTimeDailyRecord(overtimeobj);
                                    RemainingMinutes -= Convert.ToInt32(Minutes);
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Deletes overtime daily records of the given type for the clock number across the date
        /// range, with no shift filter, then removes apportioned overtime for the same range. An
        /// unrecognised type, including an empty string, reaches the repository as a single space.
        /// </summary>
        private void deleteOvertimeRecords(int p_clockno,
                                   DateTime p_DateFrom,
                                   DateTime p_DateTo, string p_OvertimeType)
        {
            switch (p_OvertimeType)
            {
                case "WK":
                    OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(p_clockno,
                                                                            p_DateFrom,
                                                                            p_DateTo, "WK","");
                    break;
                case "SF":
                    OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(p_clockno,
                                                                            p_DateFrom,
                                                                            p_DateTo, "SF","");
                    break;
                case "D":
                    OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(p_clockno,
                                                                            p_DateFrom,
                                                                            p_DateTo , "D","");
                    break;
                case "S":
                    OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(p_clockno,
                                                                            p_DateFrom,
                                                                            p_DateTo, "D","");
                    break;
                default:
                    OvertimeDailyRepository.Instance.DeleteOverTimeDailyRecordsinDateRange(p_clockno,
                                                                            p_DateFrom,
                                                                            p_DateTo," ", "");
                    break;
            }
            // Apportionment cleanup always follows, whichever type was deleted.
            Instance.deleteApportionedOT(p_clockno,
                                         p_DateFrom,
                                         p_DateTo);
        }

        /// <summary>
        /// Returns the activity time sum for the clock number over the inclusive date range. The
        /// daily pass calls it for one day and the weekly loop calls it once per day.
        /// </summary>
        private double GetActivityMins(bool p_mode, int p_clockno, DateTime p_DateFrom, DateTime p_DateTo)
        {
            double strMins;

            // ************* DAILY OR WEEKLY ?

            if (p_mode)
            {
                // DAILY
                strMins = ActivityRecordsRepository.Instance
                            .GetActivityTimeSumForClockNoDateRange(p_clockno,
                                                                    p_DateFrom,
                                                                    p_DateTo);
            }
            else
            {
                // WEEKLY
                strMins = ActivityRecordsRepository.Instance
                            .GetActivityTimeSumForClockNoDateRange(p_clockno,
                                                                   p_DateFrom,
                                                                   p_DateTo);
            }

            return strMins;
        }


        /// <summary>
        /// This routine will calculate the activity mins.
        /// </summary>
        /// <param name="ClockNumber"></param>
        /// <param name="DateFrom"></param>
        /// <param name="DateTo"></param>
        /// <param name="ShiftCode"></param>
        /// <returns>Returns a value of the sume of the activity mins.</returns>
        private double GetActivityMinsShift(int ClockNumber,
                                            DateTime DateFrom,
                                            DateTime DateTo, String ShiftCode)
        {
            double MinsNumber;

            // Unlike GetActivityMins, this sum is filtered to one shift code.
            MinsNumber = ActivityRecordsRepository.Instance
                .GetActivityTimeSumForClockNoDateRangeShift(ClockNumber,
                                                            DateFrom, DateTo,
                                                            ShiftCode);

            return MinsNumber;
        }

        /// <summary>
        /// This method returns the week end date for the week day that
        /// is set against the record.
        /// </summary>
        /// <param name="ShiftDate"></param>
        /// <param name="Week_Day"></param>
        /// <returns></returns>
        private DateTime GetOGWWeekEndDate(DateTime ShiftDate, string Week_Day)
        {
            DateTime weekend_date = ShiftDate;

            // Week_Day must be a full English day name such as Sunday once trimmed, or the loop
            // never stops. Example: a Wednesday shift date with Sunday gives the date four days
            // later; a shift date already on Sunday is returned unchanged.
            while (weekend_date.DayOfWeek.ToString() != Week_Day.Trim())
            {
                weekend_date = weekend_date.AddDays(1);
            }

            return weekend_date;
        }

        /// <summary>
        /// BACK7 takes the date six days before the week end, making a seven-day inclusive week.
        /// Otherwise the method steps back to the company's start-of-week day, using Mon when the
        /// setting is empty. Example: a Sunday end with Mon gives the Monday six days earlier.
        /// </summary>
        private DateTime GetWeekStartDateFromEndDate(string CMP_Code, DateTime WeekEnd)
        {

            DateTime weekStart = WeekEnd;

            if (Admin_CompanyRepository.Instance
                .GetSystemSettingFromCompany(CMP_Code, ADMINSettingEnabled.OTWEEKSTART_METHOD) == "BACK7")

                weekStart = WeekEnd.AddDays(-6);
            else
            {
                string strSOW = Admin_CompanyRepository.Instance
                    .GetSystemSettingFromCompany(CMP_Code, ADMINSettingEnabled.StartOfWeek);

                strSOW = string.IsNullOrEmpty(strSOW) ? "Mon" : strSOW;

                // The match uses the first three letters of the English day name, so strSOW must
                // be spelt like Mon or Tue exactly, or the loop does not end.
                while (weekStart.DayOfWeek.ToString().Substring(0, 3) != strSOW)
                {
                    weekStart = weekStart.AddDays(-1);
                }

            }

            return weekStart;
        }

        /// <summary>
        /// Removes apportioned overtime for the clock number between two dates. It reads one
        /// apportionment row, deletes the record that row points to according to its type, then
        /// deletes every apportionment row in the range.
        /// </summary>
        public void deleteApportionedOT(int p_clockno, DateTime p_DateFrom, DateTime p_DateTo)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("@clockNo", p_clockno));
            // Dates are passed as yyyyMMdd strings with the time part dropped.
            parameters.Add(new DataParameter("@datefrom", p_DateFrom.Date.ToString("yyyyMMdd")));
            parameters.Add(new DataParameter("@todate", p_DateTo.Date.ToString("yyyyMMdd")));

            DataLayer DAL = DataLayer.GetDataLayer;
            

            string sqlAbr = "WHERE OTA_Clock_No = @clockNo  AND OTA_Shift_Date  Between  @datefrom  AND @todate ";
            
            // GetObject returns a single object, so only one apportionment row, whichever the data
            // layer returns, drives the type-specific delete.
            OvertimeApportionmentDTO abr = DAL.GetObject<OvertimeApportionmentDTO>(null, null, null, sqlAbr, null, parameters.ToArray());

            List<DataParameter> parameters2 = new List<DataParameter>();
            if (abr != null)
            {
                // Types A and E delete the absentee record whose ABR_Id equals OTA_Type_Id. Type T
                // deletes apportionment by OTD code and clock number. Any other type deletes
                // nothing in this step.
                switch (System.Convert.ToString(abr.OTA_Type))
                {
                    case "A":
                        {
                            parameters2.Add(new DataParameter("OTA_Type_Id", abr.OTA_Type_Id));
                            DataLayer.GetDataLayer
                                .ExecuteRawQuery("DELETE FROM [Absentee Records] WHERE ABR_Id = @OTA_Type_Id", parameters2.ToArray());
                            
                            break;
                        }

                    case "E":
                        {
                            parameters2.Add(new DataParameter("OTA_Type_Id", abr.OTA_Type_Id));
                            DataLayer.GetDataLayer
                                .ExecuteRawQuery("DELETE FROM [Absentee Records] WHERE ABR_Id = @OTA_Type_Id", parameters2.ToArray());

                            break;
                        }

                    case "T":
                        {
                            // DELETE THE OVERTIME RECORD
                            OvertimeApportionmentRepository.Instance
                                                .DeleteApportionmentForCodeAndClockNo(abr.OTA_OTD_Code, p_clockno);
                            break;
                        }
                }

            }

            // DELETE THE APPORTIONMENT RECORD
            string q = "DELETE FROM [Overtime Apportionment] WHERE OTA_Clock_No = @clockNo AND   OTA_Shift_Date BETWEEN @datefrom AND @todate";

            // Reuses the clock number and date parameters, so the rows deleted cover the same
            // range that was read.
            DataLayer.GetDataLayer.ExecuteRawQuery(q, parameters.ToArray());


        }

        /// <summary>
        /// Sums contracted minutes over the shift records for DateFrom. A daily record with an
        /// overtime day code marks a shift worker, whose minutes come from the combined group and
        /// working-day lookup. Otherwise each shift's working day gives contracted hours when
        /// flagged Y, else target hours, as hour*60+minute. Example: two shifts on working days
        /// contracted at 04:00 and 03:30 give 450.
        /// </summary>
        public double getContractedMinutes(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            double Minutes = 0;
            bool bIsShiftWorker = true;
            double _mins = 0;
            double nonshiftminutes = 0;
            double shiftminutes = 0;

            Minutes = 0;

            bIsShiftWorker = false;

            WorkingDays wrkday = new WorkingDays();
            Get_OGD_And_WKD_Contracted getdetails = new Get_OGD_And_WKD_Contracted();

            // RETURN THE WORK CODE FROM THE DAILY RECORD
            DailyRecords dryrec = DailyRecordsRepository.Instance
                .GetwkdOGDCodeDailyRecord(ClockNumber, DateFrom);

            if (dryrec != null)
            {
                // Any non-blank DYR_OGD_Code switches every shift record on the date to the
                // shift-worker route.
                if (!String.IsNullOrWhiteSpace(dryrec.data.DYR_OGD_Code))
                {
                    bIsShiftWorker = true;
                }
            }

            // RETURN THE WORK CODE FROM THE SHIFT RECORDS
            List<Shift_Records> shrrecords = Shift_RecordsRepository.Instance
                                                .GetShrWkdCode(ClockNumber, DateFrom);


            if (shrrecords.Count > 0 || shrrecords != null)
            {
                foreach (Shift_Records shrRecord in shrrecords)
                {
                    if (shrRecord.HasData() || shrRecord != null)
                    {
                        if (!bIsShiftWorker)
                        {
                            wrkday = WorkingDaysRepository.Instance
                                .GetWorkingDayByCode(shrRecord.data.SHR_WKD_Code);

                            if (wrkday.HasData() || wrkday != null)
                            {
                                // Contracted hours of 07:30 give 450 minutes; target hours are
                                // used instead when WKD_Contracted is not Y.
                                _mins = (wrkday.data.WKD_Contracted == char.Parse("Y") ? 
                                         DateTime.Parse(wrkday.data.WKD_Contracted_Hours.ToString()).Hour * 60 +
                                         DateTime.Parse(wrkday.data.WKD_Contracted_Hours.ToString()).Minute :
                                         DateTime.Parse(wrkday.data.WKD_Target_Hours.ToString()).Hour * 60 +
                                         DateTime.Parse(wrkday.data.WKD_Target_Hours.ToString()).Minute);                              
                            }
                        }
                        else
                        {
                            // SHIFT OR FIXED WORKERS?
                            // IF A SHIFT WORKER CONTINUE ELSE SET VARIABLE
                            getdetails = Get_OGD_And_WKD_ContractedRepository.Instance
                                            .GetOGDAndWKDContracted(ClockNumber, 
                                                                    DateFrom,
                                                                    shrRecord.data.SHR_WKD_Code);

                            if ((getdetails != null || getdetails.HasData()))
                            {
                                _mins = getdetails.data.Contracted;
                            }
                        }
                    }

                    // Tests the lookups as they stand after this record. For shift workers with
                    // OGD_Contracted Y the minutes add up; otherwise shiftminutes is replaced, so
                    // the latest such record sets it.
                    if (wrkday.HasData() || getdetails.HasData())
                    {
                        // THOSE WITH 'THEIR WORKING DAY MINUTES', ADD THE PRIMARY 
                        // HOLDING VARIABLE;
                        if (!bIsShiftWorker)
                        {
                            nonshiftminutes += _mins;
                            continue;
                        }
                        else
                        {
                            // Miss the day if no shift
                            if (getdetails != null)
                            {
                                if (getdetails.data.OGD_Contracted == 'Y')
                                {
                                    shiftminutes += _mins;
                                }
                                else
                                {
                                    shiftminutes = _mins;
                                }
                            }
                        }
                    }
                }
                // The result is the non-shift and shift totals added together. Only one of them is
                // normally non-zero for a given date.
                Minutes = nonshiftminutes + shiftminutes;
            }

            return Minutes;
        }

        /// <summary>
        /// Returns the contracted minutes of the working day named by ShiftCode: contracted hours
        /// when WKD_Contracted is Y, otherwise target hours, converted as hour*60+minute. Example:
        /// target hours of 08:00 give 480.
        /// </summary>
        public double getContractedMinutesShift(int ClockNumber,
                                                DateTime DateFrom, String ShiftCode)
        {
            double Mins = 0.0;

            Mins = 0;

            WorkingDays wrkday = new WorkingDays();

            Shift_Records shrrecord = Shift_RecordsRepository.Instance
                .GetShrWkdCodeForContractedShift(ClockNumber, DateFrom,
                                                 ShiftCode);

            wrkday = WorkingDaysRepository.Instance.GetWorkingDayByCode(ShiftCode);

            if (wrkday.HasData() || wrkday != null)
            {                
                Mins = (wrkday.data.WKD_Contracted == char.Parse("Y") ? 
                        DateTime.Parse(wrkday.data.WKD_Contracted_Hours.ToString()).Hour * 60 +
                        DateTime.Parse(wrkday.data.WKD_Contracted_Hours.ToString()).Minute : 
                        DateTime.Parse(wrkday.data.WKD_Target_Hours.ToString()).Hour * 60 +
                        DateTime.Parse(wrkday.data.WKD_Target_Hours.ToString()).Minute);
            }

            double _mins = wrkday.HasData() || wrkday != null ? Mins : 0 ;

            return _mins;
        }
    }
}
