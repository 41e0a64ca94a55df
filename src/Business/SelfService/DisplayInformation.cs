/*
 * Builds the self-service display for one employee's clock number over a date range.
 * DisplayInformationRequests.DisplayInformationRequest takes a DisplayInformation holding the
 * clock number and dates and looks up the employee. It then fills each output list by fetching raw
 * records from the data repositories and passing them through the matching singleton formatter's
 * Format method, which turns them into string-only display rows. ShiftRecordDateRepository sits
 * between the raw shift records and DailyRecordsDateTimeConcatenationRepository, grouping records
 * by shift date first. Errors raised during the lookups are reported through the Response string
 * rather than thrown to the caller.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Information;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;
using iTimeBusinessLayer.Repository.SelfService.Absences;
using iTimeBusinessLayer.Repository.SelfService.Information;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService
{
    /// <summary>
    /// Carries both the request, which is the clock number and date range, and every formatted
    /// section of the result, and is returned filled in by DisplayInformationRequests.
    /// </summary>
    public class DisplayInformation
    {
        /// <summary>
        /// Every list starts empty, so sections a request never reaches, such as after an early
        /// return for an unknown employee, read as empty lists rather than null.
        /// </summary>
        public DisplayInformation()
        {
            HSARecords = new List<HsaInformationList>();
            ShiftRecords = new List<DailyRecordsDateTimeConcatenation>();
            ExceptionalRecords = new List<ExceptionalItemsTimeConcatenation>();
            ClockingRecords = new List<ClockingDateTimeConcatenation>();
            Absences = new List<AbsenteeDisplay>();
            OvertimeRecords = new List<OvertimeDailyTimeConcatenation>();
            FlexiTimeRecords = new List<FlexiTimeConcatenation>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the lists exist before the key values are
        /// set. Today is stamped in UTC here and is the date the HSA summaries are computed for, so
        /// an instance built only with the parameterless constructor leaves Today at DateTime's
        /// default value.
        /// </summary>
        public DisplayInformation (int clockNumber, DateTime fromDate, DateTime toDate) : this()
        {
            ClockNo = clockNumber;
            FromDate = fromDate;
            ToDate = toDate;
            Today = DateTime.UtcNow;
        }

        /// <summary>
        /// Used both for the employee lookup and for every per-record query in
        /// DisplayInformationRequest.
        /// </summary>
        public int ClockNo { get; set; }

        public DateTime Today { get; set; }

        /// <summary>
        /// DisplayInformationRequest strips the time of day from FromDate and ToDate before any
        /// query uses them.
        /// </summary>
        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        /// <summary>
        /// Left as it came in on success; set to a message starting "Failed due to:" when the
        /// employee is missing or any lookup throws.
        /// </summary>
        public string Response { get; set; }

        public List<HsaInformationList> HSARecords { get; set; }

        public List<DailyRecordsDateTimeConcatenation> ShiftRecords { get; set; }

        public List<ExceptionalItemsTimeConcatenation> ExceptionalRecords { get; set; }

        public List<ClockingDateTimeConcatenation> ClockingRecords { get; set; }

        public List<AbsenteeDisplay> Absences { get; set; }

        public List<OvertimeDailyTimeConcatenation> OvertimeRecords { get; set; }

        public List<FlexiTimeConcatenation> FlexiTimeRecords { get; set; }
    }

    /// <summary>
    /// One display row of entitlement figures for an absence type, with every amount already turned
    /// into text by EntitlementOutput.
    /// </summary>
    public class HsaInformationList
    {
        public string AbsenceType { get; set; }

        public string Entitlement { get; set; }

        public string Carried { get; set; }

        public string Booked { get; set; }

        public string Taken { get; set; }

        public string Remaining { get; set; }

        public string Pending { get; set; }

        public string Available { get; set; }

    }

    /// <summary>
    /// Stateless formatter exposed as a lazily created singleton. The null check is repeated inside
    /// the lock so that two threads racing on first access create only one instance, and volatile
    /// makes the assigned instance visible to other threads.
    /// </summary>
    public sealed class HsaInformationListRepository
    {
        private static volatile HsaInformationListRepository instance;
        private static object syncRoot = new object();

        private HsaInformationListRepository() { }

        public static HsaInformationListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new HsaInformationListRepository();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Loads the rule set and its holiday types once, then keeps only the summaries that
        /// CheckHSAAgainstRuleSet accepts and turns each kept summary into a row. Input order is
        /// preserved, and an empty summary list gives an empty result.
        /// </summary>
        public List<HsaInformationList> Format(int ruleSet, List<HsaSummary> hsaList)
        {
            List<SS_Rules> rulesList = SS_RulesRepository.Instance.GetRuleset(ruleSet);
            List<HolidayTypes> htList = HolidayTypesRepository.Instance.FromSS_Rulesset(ruleSet);

            List<HsaInformationList> retList = new List<HsaInformationList>();
            foreach (HsaSummary ahsaItem in hsaList)
            {
                if (SS_RulesRepository.Instance.CheckHSAAgainstRuleSet(rulesList, htList, ahsaItem))
                {
                    HsaInformationList newHsaInformation = new HsaInformationList();

                    newHsaInformation.AbsenceType = ahsaItem.DisplayDescription;
                    newHsaInformation.Entitlement = EntitlementOutput( ahsaItem.IsHoursMinutes, ahsaItem.Entitlement );
                    newHsaInformation.Carried = EntitlementOutput( ahsaItem.IsHoursMinutes, ahsaItem.CarriedOver );
                    newHsaInformation.Booked = EntitlementOutput( ahsaItem.IsHoursMinutes, ahsaItem.Booked );
                    newHsaInformation.Taken = EntitlementOutput( ahsaItem.IsHoursMinutes, ahsaItem.Taken );
                    newHsaInformation.Remaining = EntitlementOutput( ahsaItem.IsHoursMinutes, ahsaItem.Remaining );
                    // Pending is the part of the remaining balance already requested: with
                    // Remaining 10 and RemainingLessRequested 7 it shows 3, while Available on the
                    // next line shows 7.
                    newHsaInformation.Pending = EntitlementOutput( ahsaItem.IsHoursMinutes, ahsaItem.Remaining - ahsaItem.RemainingLessRequested );
                    newHsaInformation.Available = EntitlementOutput( ahsaItem.IsHoursMinutes, ahsaItem.RemainingLessRequested );

                    retList.Add(newHsaInformation);
                }
            }

            return retList;
        }

        /// <summary>
        /// Chooses the text form by unit. Hour-based balances render as "Nh Mm" from the truncated
        /// whole part and MinuteConversion of the fraction, and day-based ones go through
        /// DayConversion; for example, 7.5 with hoursMinutes true gives "7h 50m".
        /// </summary>
        private string EntitlementOutput(bool hoursMinutes, decimal entitlement)
        {
            if (hoursMinutes)
            {
                // truncate to show hours after clicking ui datepicker which changes field values.
                return string.Format("{0}h {1}m", Math.Truncate(entitlement), MinuteConversion(entitlement));
            }
            else
            {
                return string.Format("{0}", DayConversion(entitlement));
            }
        }

        /// <summary>
        /// Reads the minutes from the digits after the '.' in the decimal's text rather than by
        /// arithmetic. 7.25 gives 25, and 7.05 gives 5 because the leading zero blocks the scaling
        /// below. A value whose text has no '.' gives 0.
        /// </summary>
        private int MinuteConversion (decimal entitlement)
        {
            string s = entitlement.ToString();
            string[] split = s.Split('.');
            int mins = 0;
            if (split.Length > 1)
            {
                int.TryParse(split[1], out mins);
                var chars = split[1].ToCharArray();
                // A single non-zero digit after the point is scaled to tens of minutes, so 7.5
                // yields 5 from the parse and then 50 here.
                if (chars[0] != '0' && chars.Length < 2)
                {
                    // seems to get intepreted as a day fraction due to number of days conversion and just a few minutes.
                    // this wouldn't occur due to the default layout we have set at Day = 07:00
                    mins = mins * 10;
                }
            }

            return mins;
        }

        /// <summary>
        /// Drops a fractional part made only of zeros and otherwise returns the decimal's text
        /// unchanged: 2.0 and 2.00 give "2", 2.5 gives "2.5", and 3, having no point, gives "3".
        /// </summary>
        private string DayConversion (decimal entitlement)
        {
            string value = entitlement.ToString();
            string[] split = value.Split('.');
            if (split.Length > 1)
            {
                int postSplit = 0;
                if (int.TryParse(split[1], out postSplit))
                {
                    if (postSplit == 0)
                    {
                        return split[0];
                    }
                }
            }

            return value;
        }
    }

    /// <summary>
    /// All shift records sharing one shift date, with the span from the earliest fully dated start
    /// to the latest fully dated finish and the summed minutes of records that have both times.
    /// </summary>
    public class ShiftRecordDate
    {
        public DateTime ShiftDate;
        public List<Shift_Records> ShiftRecords;
        public DateTime? EarliestStart;
        public DateTime? LatestFinish;
        public TimeSpan Duration;
    }

    /// <summary>
    /// Same double-checked lazy singleton as HsaInformationListRepository.
    /// </summary>
    public sealed class ShiftRecordDateRepository
    {
        private static volatile ShiftRecordDateRepository instance;
        private static object syncRoot = new object();

        private ShiftRecordDateRepository() { }

        public static ShiftRecordDateRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftRecordDateRepository();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Groups shift records by SHR_Shift_Date in the order in which each date first produces a
        /// complete record. A group opens only when a record with start date, finish date, start
        /// time and finish time all set is found for a date not yet grouped. If the first record
        /// for a date lacks one of these, a later complete record for that date still opens the
        /// group, while a date with no complete record is left out entirely. Dates are compared
        /// with full DateTime equality, so a time portion on SHR_Shift_Date keeps records apart.
        /// </summary>
        public List<ShiftRecordDate> GetShiftRecordsByDate(List<Shift_Records> shiftRecords)
        {
            List<ShiftRecordDate> retList = new List<ShiftRecordDate>();
            foreach (var record in shiftRecords)
            {
                if ( !retList.Exists(x => x.ShiftDate == record.data.SHR_Shift_Date))
                {
                    if ( record.data.SHR_Start_Date != null
                        && record.data.SHR_Finish_Date != null
                        && record.data.SHR_Start_Time != null
                        && record.data.SHR_Finish_Time != null)
                    {
                        ShiftRecordDate shiftRecordDate = new ShiftRecordDate();
                        shiftRecordDate.ShiftDate = record.data.SHR_Shift_Date;
                        // The group takes every record for the date, complete or not, so
                        // ShiftRecords and the shift-type names built from it can include records
                        // that add nothing to the times.
                        shiftRecordDate.ShiftRecords = shiftRecords.Where(x => x.data.SHR_Shift_Date == record.data.SHR_Shift_Date).ToList();
                        foreach (var sr in shiftRecordDate.ShiftRecords)
                        {
                            // Start and finish default to the shift date at midnight and then take
                            // the record's own date and time of day where present. Because of
                            // this, a finish date later than the start date covers overnight
                            // shifts, for example a 22:00 start on one day and a 06:00 finish the
                            // next.
                            DateTime startDate = sr.data.SHR_Shift_Date.Date;
                            DateTime finishDate = sr.data.SHR_Shift_Date.Date;

                            if (sr.data.SHR_Start_Date != null)
                                startDate = sr.data.SHR_Start_Date.Value.Date;

                            if (sr.data.SHR_Finish_Date != null)
                                finishDate = sr.data.SHR_Finish_Date.Value.Date;

                            if (sr.data.SHR_Start_Time != null)
                                startDate = startDate.Add(sr.data.SHR_Start_Time.Value.TimeOfDay);

                            if (sr.data.SHR_Finish_Time != null)
                                finishDate = finishDate.Add(sr.data.SHR_Finish_Time.Value.TimeOfDay);

                            // Only records with both start date and start time may set
                            // EarliestStart, so a start built from the shift-date fallback never
                            // counts; LatestFinish below follows the same rule using the finish
                            // fields.
                            if (sr.data.SHR_Start_Time != null && sr.data.SHR_Start_Date != null && (shiftRecordDate.EarliestStart == null || startDate < shiftRecordDate.EarliestStart))
                            {
                                shiftRecordDate.EarliestStart = startDate;
                            }

                            if (sr.data.SHR_Finish_Time != null && sr.data.SHR_Finish_Date != null && (shiftRecordDate.LatestFinish == null || finishDate > shiftRecordDate.LatestFinish))
                            {
                                shiftRecordDate.LatestFinish = finishDate;
                            }

                            if (sr.data.SHR_Finish_Time != null && sr.data.SHR_Start_Time != null)
                            {
                                // Duration is summed, so it ends up as the total minutes of every
                                // complete record for the date.
                                shiftRecordDate.Duration += TimeSpan.FromMinutes(sr.data.SHR_Minutes);
                            }
                        }

                        retList.Add(shiftRecordDate);
                    }
                }
            }

            return retList;
        }
    }



    /// <summary>
    /// One display row per shift date, holding only preformatted text.
    /// </summary>
    public class DailyRecordsDateTimeConcatenation
    {
        public string StartDateTime { get; set; }

        public string FinishDateTime { get; set; }

        public string ShiftType { get; set; }

        public string Duration { get; set; }
    }

    /// <summary>
    /// Same double-checked lazy singleton as HsaInformationListRepository.
    /// </summary>
    public sealed class DailyRecordsDateTimeConcatenationRepository
    {
        private static volatile DailyRecordsDateTimeConcatenationRepository instance;
        private static object syncRoot = new object();

        private DailyRecordsDateTimeConcatenationRepository() { }

        public static DailyRecordsDateTimeConcatenationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DailyRecordsDateTimeConcatenationRepository();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Turns raw shift records into one display row per grouped shift date, in the order
        /// produced by GetShiftRecordsByDate.
        /// </summary>
        public List<DailyRecordsDateTimeConcatenation> Format(List<Shift_Records> srList)
        {
            List<DailyRecordsDateTimeConcatenation> retList = new List<DailyRecordsDateTimeConcatenation>();

            var shiftRecordDates = ShiftRecordDateRepository.Instance.GetShiftRecordsByDate(srList);
            foreach(var shiftRecordDate in shiftRecordDates)
            {
                DailyRecordsDateTimeConcatenation record = new DailyRecordsDateTimeConcatenation();

                var earliestStart = shiftRecordDate.EarliestStart;
                var latestFinish = shiftRecordDate.LatestFinish;

                // Times use day, month, four-digit year and then 24-hour time through the
                // "dd/MM/yyyy HH:mm" pattern.
                record.StartDateTime = earliestStart == null ? "N/A" : earliestStart.Value.ToString("dd/MM/yyyy HH:mm");
                record.FinishDateTime = latestFinish == null ? "N/A" : latestFinish.Value.ToString("dd/MM/yyyy HH:mm");

                var shitftTypes = string.Empty;

                // The working-day name of each record's code is joined with ", " in record order.
                // The separator is added only once the accumulated text is non-blank, so a blank
                // first name adds no leading comma.
                foreach (var shiftRecord in shiftRecordDate.ShiftRecords)
                {
                    if (!string.IsNullOrWhiteSpace(shitftTypes))
                    {
                        shitftTypes += ", ";
                    }

                    shitftTypes += WorkingDaysRepository.Instance.GetWorkingDayByCode(shiftRecord.data.SHR_WKD_Code).data.WKD_Name;
                }
                
                record.ShiftType = shitftTypes;
                // Adds the summed TimeSpan to midnight of DateTime's minimum date and prints hours
                // and minutes, so only the time of day survives: 8h 30m shows "08:30", and a total
                // of 25h 30m shows "01:30".
                record.Duration = new DateTime().Date.Add(shiftRecordDate.Duration).ToString("HH:mm");

                retList.Add(record);
            }

            return retList;
        }
    }

    /// <summary>
    /// One display row per exceptional record, holding only text.
    /// </summary>
    public class ExceptionalItemsTimeConcatenation
    {
        public string EXR_Date { get; set; }

        public string Type { get; set; }

        public string CostCentre { get; set; }

        public string EXR_Mins { get; set; }

        public string EXR_Custom1 { get; set; }

    }

    /// <summary>
    /// Same double-checked lazy singleton as HsaInformationListRepository.
    /// </summary>
    public sealed class ExceptionalItemsTimeConcatenationRepository
    {
        private static volatile ExceptionalItemsTimeConcatenationRepository instance;
        private static object syncRoot = new object();

        private ExceptionalItemsTimeConcatenationRepository() { }

        public static ExceptionalItemsTimeConcatenationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ExceptionalItemsTimeConcatenationRepository();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Produces one row per exceptional record in input order; an empty input gives an empty
        /// list.
        /// </summary>
        public List<ExceptionalItemsTimeConcatenation> Format(List<ExceptionalRecords_SS> exList)
        {
            List<ExceptionalItemsTimeConcatenation> retList = new List<ExceptionalItemsTimeConcatenation>();

            foreach (ExceptionalRecords_SS ex in exList )
            {
                ExceptionalItemsTimeConcatenation record = new ExceptionalItemsTimeConcatenation();
                // A missing date falls back to DateTime.MinValue, which is then printed in the
                // current culture's short date pattern.
                record.EXR_Date = ex.data.EXR_Date.GetValueOrDefault().ToShortDateString();
                record.Type = ex.data.EXI_Name;
                record.CostCentre = ex.data.CC_Name;
                
                int mins = Convert.ToInt32(ex.data.EXR_Mins);
                // "hh" is the hours component of the TimeSpan rather than its total hours: 90
                // minutes gives "01:30", while 1500 minutes, one day and one hour, gives "01:00".
                record.EXR_Mins = TimeSpan.FromMinutes(mins).ToString(@"hh\:mm");
                
                record.EXR_Custom1 = ex.data.EXR_Custom1;

                retList.Add(record);
            }

            return retList;
        }
    }

    /// <summary>
    /// One display row per clocking event, holding only text.
    /// </summary>
    public class ClockingDateTimeConcatenation
    {
        public string DateTime { get; set; }

        public string Terminal { get; set; }

        public string Action { get; set; }

        public string CostCenter { get; set; }

        public string JobID { get; set; }

        public string SeqID { get; set; }
    }

    /// <summary>
    /// Same double-checked lazy singleton as HsaInformationListRepository.
    /// </summary>
    public sealed class ClockingDateTimeConcatenationRepository
    {
        private static volatile ClockingDateTimeConcatenationRepository instance;
        private static object syncRoot = new object();

        private ClockingDateTimeConcatenationRepository() { }

        public static ClockingDateTimeConcatenationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ClockingDateTimeConcatenationRepository();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Produces one row per clocking record in input order, joining the separate date and time
        /// fields into one string.
        /// </summary>
        public List<ClockingDateTimeConcatenation> Format(List<SSClockingRecords> crList)
        {
            List<ClockingDateTimeConcatenation> retList = new List<ClockingDateTimeConcatenation>();

            foreach(SSClockingRecords cr in crList )
            {
                ClockingDateTimeConcatenation record = new ClockingDateTimeConcatenation();
                record.DateTime = string.Format("{0} {1}", cr.data.CLK_Date.ToString("dd/MM/yyyy"), cr.data.CLK_Time.ToString("HH:mm"));
                record.Terminal = cr.data.TER_Name;
                record.CostCenter = cr.data.CLI_CC_Name;
                record.JobID = cr.data.JOB_Code;
                record.SeqID = cr.data.SEQ_Code;

                // Trimmed so that padded single-letter codes still match. Codes A, C and S show
                // the activity name, cost centre name or job code being clocked to, and any other
                // code shows "Unknown".
                switch (cr.data.CLK_Type.Trim())
                {
                    case "I":
                        record.Action = "IN";
                        break;
                    case "O":
                        record.Action = "OUT";
                        break;
                    case "B":
                        record.Action = "BREAK START";
                        break;
                    case "R":
                        record.Action = "BREAK END";
                        break;
                    case "A":
                        record.Action = string.Format("Clock to: {0}", cr.data.ACT_Name);
                        break;
                    case "C":
                        record.Action = string.Format("Clock to: {0}", cr.data.CLI_CC_Name);
                        break;
                    case "S":
                        record.Action = string.Format("Clock to: {0}", cr.data.JOB_Code);
                        break;
                    default:
                        record.Action = "Unknown";
                        break;
                }

                retList.Add(record);
            }

            return retList;
        }
    }

    /// <summary>
    /// One display row per overtime record, holding only text.
    /// </summary>
    public class OvertimeDailyTimeConcatenation
    {
        public string OTD_Shift_Date { get; set; }

        public string OVC_Name { get; set; }

        public string CC_Name { get; set; }

        public string OTD_Type { get; set; }

        public string OTD_Mins { get; set; }

        public string ACT_Name { get; set; }

    }

    /// <summary>
    /// Same double-checked lazy singleton as HsaInformationListRepository.
    /// </summary>
    public sealed class OvertimeDailyConcatenationRepository
    {
        private static volatile OvertimeDailyConcatenationRepository instance;
        private static object syncRoot = new object();

        private OvertimeDailyConcatenationRepository() { }

        public static OvertimeDailyConcatenationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new OvertimeDailyConcatenationRepository();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Produces one row per overtime record in input order; a missing shift date falls back to
        /// DateTime.MinValue, as with the exceptional records.
        /// </summary>
        public List<OvertimeDailyTimeConcatenation> Format(List<OvertimeDaily_SS> ovList)
        {
            List< OvertimeDailyTimeConcatenation> retList = new List<OvertimeDailyTimeConcatenation>();

            foreach (OvertimeDaily_SS ov in ovList)
            {
                OvertimeDailyTimeConcatenation record = new OvertimeDailyTimeConcatenation();
                record.OTD_Shift_Date = ov.data.OTD_Shift_Date.GetValueOrDefault().ToShortDateString();
                record.OVC_Name = ov.data.OVC_Name;
                record.CC_Name = ov.data.CC_Name;
                record.OTD_Type = ov.data.OTD_Type;

                int mins = Convert.ToInt32(ov.data.OTD_Mins);
                // Same hours-component rule as the exceptional minutes, so whole days are dropped
                // from the text.
                record.OTD_Mins = TimeSpan.FromMinutes(mins).ToString(@"hh\:mm");
                
                record.ACT_Name = ov.data.ACT_Name;

                retList.Add(record);
            }

            return retList;
        }
    }

    /// <summary>
    /// One flexitime display row; isFlexiUser tells the display whether the figures are real or the
    /// zero placeholder.
    /// </summary>
    public class FlexiTimeConcatenation
    {
        public bool IsCurrent { get; set; }

        public string Scheduled { get; set; }

        public string Worked { get; set; }

        public string Adjust { get; set; }

        public string Balance { get; set; }

        public string Current { get; set; }

        public bool isFlexiUser { get; set; }
    }

    /// <summary>
    /// Same double-checked lazy singleton as HsaInformationListRepository.
    /// </summary>
    public sealed class FlexiTimeConcatenationRepository
    {
        private static volatile FlexiTimeConcatenationRepository instance;
        private static object syncRoot = new object();

        private FlexiTimeConcatenationRepository() { }

        public static FlexiTimeConcatenationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new FlexiTimeConcatenationRepository();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// With isSSFlexi true, returns one row per calculated record, copying its text fields.
        /// With false, flList is never read, since the caller passes null, and a single row of
        /// "00:00" values marked as a non-flexi user is returned.
        /// </summary>
        public List<FlexiTimeConcatenation> Format(List<FlexiTimeCalc_SS> flList, bool isSSFlexi)
        {
            List<FlexiTimeConcatenation> retList = new List<FlexiTimeConcatenation>();

            if (isSSFlexi)
            {
                foreach (FlexiTimeCalc_SS ft in flList)
                {
                    FlexiTimeConcatenation record = new FlexiTimeConcatenation();
                    record.Scheduled = ft.Scheduled;
                    record.Worked = ft.Worked;
                    record.Adjust = ft.Adjust;
                    record.Balance = ft.Balance;
                    record.IsCurrent = ft.IsCurrent;
                    record.isFlexiUser = true;

                    retList.Add(record);
                }
            }
            else
            {
                FlexiTimeConcatenation record = new FlexiTimeConcatenation();
                record.Scheduled = "00:00";
                record.Worked = "00:00";
                record.Adjust = "00:00";
                record.Balance = "00:00";
                record.IsCurrent = false;
                record.isFlexiUser = false;

                retList.Add(record);
            }

            return retList;
        }
    }

    /// <summary>
    /// Entry point that turns a DisplayInformation request into a filled result.
    /// </summary>
    public class DisplayInformationRequests
    {
        /// <summary>
        /// Fills and returns the same instance it was given. The sections run in a fixed order:
        /// employee, flexitime, HSA, shifts, exceptional items, absences, overtime and clockings.
        /// If one throws, the catch returns at once, so the sections filled earlier keep their data
        /// and the later ones keep the lists they held on entry.
        /// </summary>
        public DisplayInformation DisplayInformationRequest(DisplayInformation information)
        {
            // Truncating to midnight makes every date-range query below start and end on a day
            // boundary, whatever time of day the caller passed.
            information.FromDate = information.FromDate.Date;
            information.ToDate = information.ToDate.Date;

            try
            {
                var employee = EmployeesRepository.Instance.GetFullFromClockNumber(information.ClockNo);
                // The repository always returns an Employees; an unknown clock number leaves its data null.
                if (employee == null || employee.data == null)
                {
                    // Returns before any section is filled, so every list keeps the value it held
                    // on entry.
                    information.Response = string.Format("Failed due to: The Employee for Clocknumber: {0} has not been found!", information.ClockNo.ToString());
                    return information;
                }

                // Flexi information based on clock number
                Admin_Company flexiSettings = Admin_CompanyRepository.Instance.GetFlexiTimeSettingsFromCompanyCode(employee.CompCode);
                // A missing flexitime setting or "N" in any case gives the zero placeholder row,
                // "Y" loads today's calculated records, and any other value leaves
                // FlexiTimeRecords unchanged. The flexitime query uses DateTime.Now, the local
                // date, while Today is set in UTC, so near midnight the two can name different
                // days.
                if (flexiSettings == null || flexiSettings.data.ADM_Value.ToUpper() == "N")
                {
                    information.FlexiTimeRecords = FlexiTimeConcatenationRepository.Instance.Format(null, false);
                }
                else if (flexiSettings.data.ADM_Value.ToUpper() == "Y")
                {
                    information.FlexiTimeRecords = FlexiTimeConcatenationRepository.Instance.Format(
                        FlexitimeRepository.Instance.getFlexiCaculatedRecordsByClockNoDate(information.ClockNo, DateTime.Now.Date, DateTime.Now.Date)
                        , true);
                }

                // HSA Information
                information.HSARecords = HsaInformationListRepository.Instance.Format(
                    employee.GetRuleCode(null),
                    HsaSummaryRepository.Instance.GetHsaSummaryRecords(employee, information.Today));

                // Shift Record Information
                information.ShiftRecords = DailyRecordsDateTimeConcatenationRepository.Instance.Format(
                    Shift_RecordsRepository.Instance.GetShiftRecords(information.ClockNo, information.FromDate, information.ToDate));

                // Selfservice Exceptional Records Information
                information.ExceptionalRecords = ExceptionalItemsTimeConcatenationRepository.Instance.Format(
                    EXCEPTIONALRECORDS_SSRepository.Instance.GetForClockAndDateRange(information.ClockNo, information.FromDate, information.ToDate));

                // Absence Information
                information.Absences = AbsenteeDisplay.GenerateFromAbsenteeRecords(
                    AbsenteeRecordsRepository.Instance.FromClockNumberForDates(employee.data.EMP_ClockNumber, information.FromDate, information.ToDate),
                    employee.data.EMP_CMP_Code);

                // Overtime SS Records
                information.OvertimeRecords = OvertimeDailyConcatenationRepository.Instance.Format(
                    OvertimeDaily_SSRepository.Instance.GetForClockAndDateRange(information.ClockNo, information.FromDate, information.ToDate));

                // Clocking SS Records
                information.ClockingRecords = ClockingDateTimeConcatenationRepository.Instance.Format(
                    SSClockingRecordsRepository.Instance.FromClockNumberForDates(information.ClockNo, information.FromDate, information.ToDate));
            }
            catch (Exception ex)
            {
                // Only the exception's message is kept; its type and stack trace are not carried
                // into the result.
                information.Response = "Failed due to: " + ex.Message;
                return information;
            }

            // Reached after every section is filled; Response is not reset here, so a value
            // present on entry survives a successful run.
            return information;
        }
    }

    

}
