/*
 * Builds per-employee absence entitlement summaries (entitlement, carried over, requested, booked,
 * taken and remaining) for holiday, sick and absence types, each kept both as a group row and as
 * grid entries 1 to 10. Calculate resets all state through Initialize and then runs a fixed
 * sequence: it loads company rules, grid descriptions, entitlement rows, and the absence records
 * and requests inside each type's year window. It then converts hours-minutes entitlements to
 * minutes, accumulates requested, booked and taken quantities, moves sick overflow to the
 * half-paid row and computes remaining values. The results stay in the object's properties until
 * the next Calculate, and the public getters read them; the ForDisplay getters return converted
 * copies. Nested record types and singleton repositories wrap the stored procedures that supply
 * the rows.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Absences;  
using welrobex.Common.Logging;  
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace iTimeBusinessLayer.Business.SelfService.EmployeeEntitlements
{
    /// <summary>
    /// This is a singleton class that allows the entitlement calculations for 
    /// employees to  be made consistent via a single source.
    /// </summary>
    public sealed class EmployeeEntitlementCalc
    {
        /// <summary>
        /// Holds the shared object that Instance creates lazily; it is volatile so a thread that
        /// reads it outside the lock sees a fully constructed object.
        /// </summary>
        private static volatile EmployeeEntitlementCalc instance;
        /// <summary>
        /// Lock object used only by the Instance getter to serialise first-time creation.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Initialize creates grid entries with IDs 1 through this value for every type.
        /// Entitlement, description, record and request rows whose grid ID is outside that range
        /// find no entry through Find and are dropped, except ID 0, which addresses the group row.
        /// </summary>
        private const int MaxGridEntries = 10;

        /// <summary>
        /// The constructor is public, so callers can create instances besides the shared one
        /// returned by Instance, and each instance keeps its own calculation state.
        /// </summary>
        public EmployeeEntitlementCalc()
        {
        }

        /// <summary>
        /// returns the implementation of the current singleton object
        /// </summary>
        public static EmployeeEntitlementCalc Instance
        {
            get
            {
                if (instance == null)
                {
                    // Double-checked creation: the outer null test avoids taking the lock once the
                    // object exists, and the inner test stops two threads that both saw null from
                    // each creating an instance.
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EmployeeEntitlementCalc();
                        }
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Sets the shift date and creates new summary objects on every call, so each Calculate
        /// starts from empty totals.
        /// </summary>
        private void Initialize(DateTime shiftDate)
        {
            // Only the date part is kept, so the Booked/Taken split compares each record's shift
            // date against midnight of the calculation day.
            ShiftDate          = shiftDate.Date;
            // Fresh info objects reset ShowAsHoursMinutes and IsRolling12Month to false, so flags
            // from a previous employee cannot carry into this run.
            HolidayInfo        = new AbsenceTypeInfo(AbsenceGroup.Holiday);
            SickInfo           = new AbsenceTypeInfo(AbsenceGroup.Sick);
            AbsenceInfo        = new AbsenceTypeInfo(AbsenceGroup.Absence);
            GroupEntitlements  = new Dictionary<string, HsaSummary>();
            SkpGridEntitlements  = new List<HsaSummary>();

            // Group rows exist only for the five sick and absence keys; there is no holiday key,
            // so holiday lookups for grid ID 0 in GetSummary, ParseEntitlements and
            // CalculateBookedTaken all find nothing.
            GroupEntitlements.Add(AbsenceTypeToKey(AbsenceType.SickPaid),   new HsaSummary("Sick", 0, "Paid"));
            GroupEntitlements.Add(AbsenceTypeToKey(AbsenceType.SickUnpaid), new HsaSummary("Sick", 0, "Unpaid"));
            GroupEntitlements.Add(AbsenceTypeToKey(AbsenceType.SickHalfPaid), new HsaSummary("Sick", 0, "HalfPaid"));
            GroupEntitlements.Add(AbsenceTypeToKey(AbsenceType.AbsencePaid),   new HsaSummary("Absence", 0, "Paid"));
            GroupEntitlements.Add(AbsenceTypeToKey(AbsenceType.AbsenceUnpaid), new HsaSummary("Absence", 0, "Unpaid"));

            HolGridEntitlements  = new List<HsaSummary>();
            SkpGridEntitlements  = new List<HsaSummary>();
            SktGridEntitlements  = new List<HsaSummary>();
            SkhGridEntitlements  = new List<HsaSummary>();
            AbpGridEntitlements  = new List<HsaSummary>();
            AbtGridEntitlements  = new List<HsaSummary>();

            // Each type receives one entry per grid ID from 1 to 10, and these are the only grid
            // objects that later steps can fill or that the getters can return.
            for (var gridId = 1; gridId <= MaxGridEntries; gridId++)
            {
                HolGridEntitlements.Add(new HsaSummary("Holiday",     gridId, ""));  
                SkpGridEntitlements.Add(new HsaSummary("Sick Paid",   gridId, ""));                    
                SktGridEntitlements.Add(new HsaSummary("Sick Unpaid", gridId, ""));
                SkhGridEntitlements.Add(new HsaSummary("Sick HalfPaid", gridId, ""));
                AbpGridEntitlements.Add(new HsaSummary("Absence Paid",  gridId, ""));
                AbtGridEntitlements.Add(new HsaSummary("Absence Unpaid", gridId, ""));
            }
        }

        #region Public Properties ...................................
        /// <summary>
        /// adds the sub-type description with hours.mins for the absences
        /// if this flag is true
        /// </summary>
        public bool ShowHoursMinutesFlagInType { get; set; }
        #endregion 

        #region Private Properties ..................................
        /// <summary>
        /// The calculation date, held as a date only; absence records dated after it count as
        /// Booked and the rest as Taken.
        /// </summary>
        private DateTime ShiftDate { get; set; }

        /// <summary>
        /// Set to true by GetCompanyEntitlements only when a SickLimit rule value parses as a
        /// float.
        /// </summary>
        public bool UseCompanySickLimit { get; set; }

        /// <summary>
        /// Holds the parsed SickLimit value; when several such rules exist, the last one that
        /// parses wins.
        /// </summary>
        public float CompanySickLimit { get; set; }

        /// <summary>
        /// Set by GetCompanyEntitlements whenever a SickHalfPay rule exists, whatever its value. It
        /// switches on the half-paid reallocation, the half-paid group's minute conversion, its
        /// inclusion in the sick group lists, and its addition to the accumulated SickPaid total.
        /// </summary>
        public bool ShowHalfPaidSick { get; set; }

        /// <summary>
        /// Per-group settings: SickInfo is shared by the paid, unpaid and half-paid sick types, and
        /// AbsenceInfo by both absence types.
        /// </summary>
        private AbsenceTypeInfo HolidayInfo { get; set; }

        private AbsenceTypeInfo SickInfo { get; set; }

        private AbsenceTypeInfo AbsenceInfo { get; set; }

        /// <summary>
        /// Group rows (grid ID 0) keyed by the strings from AbsenceTypeToKey; every group lookup in
        /// this class checks or indexes this dictionary with those keys.
        /// </summary>
        private Dictionary<String, HsaSummary> GroupEntitlements { get; set; }

        /// <summary>
        /// Grid rows for each type, each list holding the entries that Initialize created for IDs 1
        /// to 10.
        /// </summary>
        private List<HsaSummary> HolGridEntitlements { get; set; }

        private List<HsaSummary> SkpGridEntitlements { get; set; }

        private List<HsaSummary>  SktGridEntitlements { get; set; }

        /// <summary>
        /// The half-paid grid entries receive no entitlements (only grid 0 is parsed for half
        /// paid), no descriptions, no record or request quantities and no remaining calculation, so
        /// they keep the values Initialize gave them.
        /// </summary>
        private List<HsaSummary> SkhGridEntitlements { get; set; }

        private List<HsaSummary> AbpGridEntitlements { get; set; }

        private List<HsaSummary> AbtGridEntitlements { get; set; }

        /// <summary>
        /// Records for every type, loaded together by GetEmployeeAbsences; CalculateBookedTaken
        /// separates them again by their Type string.
        /// </summary>
        private List<AbsenteeRecordSlim>  EmployeeAbsences { get; set; }

        /// <summary>
        /// Requests for every type, loaded alongside the records and separated by Type in
        /// CalculateRequested.
        /// </summary>
        private List<AbsenteeRequestsSlim>  EmployeeRequests { get; set; }

        /// <summary>
        /// True when the company has a TOIL rule; it is passed to the year calculator, which
        /// decides the year windows for the absence queries.
        /// </summary>
        private bool NotShowHSAEntitlementFromJoindate { get; set; }
        #endregion

        /// <summary>
        /// the calculations consists of:
        /// 
        /// 1) obtain the definitions for the absence types
        /// 2) Display the contents based on the calculations 
        /// </summary>
        public void Calculate(List<Admin_Company> adminRecords, Employees employee, DateTime joinDate, DateTime shiftDate)
        {
            try
            {
                // Must run first, because every later step writes into the lists and dictionary it
                // creates. Recreating them is what stops totals from a previous call from being
                // added to.
                Initialize(shiftDate);

                // Sets the flag that the year calculator reads in GetEmployeeAbsences, so it has
                // to come before that call.
                isFixedYearEntitlementCalculation(employee);

                // Fills grid descriptions; the holiday display list later drops grid entries whose
                // description stays blank.
                GetAbsenceTypeDetails(employee.data.EMP_ClockNumber);

                // Sets ShowHalfPaidSick before AdjustSummaryItems and AdjustShowHalfPaidSick read
                // it.
                GetCompanyEntitlements(employee);

                // Loads entitlement and carried-over values plus the hours-minutes flags. Those
                // flags decide both the conversion in AdjustSummaryItems and whether records count
                // as days or as time.
                GetEmployeeEntitlements(employee.data.EMP_ClockNumber);

                // Also records IsRolling12Month for each group, which CalculateRemaining needs.
                GetEmployeeAbsences(employee.data.EMP_ClockNumber, joinDate);

                // Converts entitlement and carried over to minutes before AdjustShowHalfPaidSick
                // compares Taken plus Booked against them, so both sides of that test are on the
                // same scale.
                AdjustSummaryItems();

                CalculateRequested();

                // Also reallocates sick overflow to the half-paid row once the SickPaid totals are
                // complete.
                CalculateBookedTaken();

                // Runs last because Remaining depends on the final Taken and Booked, including any
                // half-paid reallocation.
                CalulateRemaining();
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with its original stack, and the object
                // keeps whatever partial state the failing step reached.
                WELROBEXLog.Exception("EmployeeEntitlementCalc failed", "Exception detected", ex, default(VerbosityLevel), null);
                throw;
            }
        }


        /// <summary>
        /// Returns the stored group object itself, not a copy, so any change the caller makes
        /// alters the calculated totals. Holiday, which has no group key, and any unmapped type get
        /// a new empty summary.
        /// </summary>
        public HsaSummary GetSummary(AbsenceType absenceType)
        {
            HsaSummary result = null;

            var typeKey = AbsenceTypeToKey(absenceType);

            if (GroupEntitlements.ContainsKey(typeKey))
            {
                result = GroupEntitlements[typeKey];
            }
            else
            {
                result = new HsaSummary();
            }

            return result;
        }


        public HsaSummary GetSummaryForDisplay(AbsenceType absenceType)
        {
            HsaSummary result = null;

            var typeKey = AbsenceTypeToKey(absenceType);

            if (GroupEntitlements.ContainsKey(typeKey))
            {
                // Cloned first because ConvertSummaryMinutesToHoursandMinutes changes the object
                // it receives; converting the stored row would corrupt later reads and
                // accumulations.
                result = GroupEntitlements[typeKey].CloneMe();
                result = ConvertSummaryMinutesToHoursandMinutes(result);
            }
            else
            {
                result = new HsaSummary();
            }

            return result;
        }


        
        /// <summary>
        /// Returns the stored grid entry. The result is null when the list exists but holds no
        /// entry with that ID (for example 0 or 11), and a new empty summary only for a type value
        /// that GetGridSummaries does not list.
        /// </summary>
        public HsaSummary GetGridSummary(AbsenceType absenceType, int gridID)
        {
            HsaSummary result = null;

            var entitlements = GetGridSummaries(absenceType);

            if (entitlements != null)
            {
                result = entitlements.Find(x => x.GridID.Equals(gridID));
            }
            else
            {
                result = new HsaSummary();
            }

            return result;
        }

        public HsaSummary GetGridSummaryForDisplay(AbsenceType absenceType, int gridID)
        {
            HsaSummary result = null;

            var entitlements = GetGridSummaries(absenceType);

            if (entitlements != null)
            {
                // Unlike GetGridSummary, a grid ID with no entry yields an empty summary rather
                // than null, so the display path never returns null.
                result = entitlements.Find(x => x.GridID.Equals(gridID))?.CloneMe() ?? new HsaSummary();
                result = ConvertSummaryMinutesToHoursandMinutes(result);
            }
            else
            {
                result = new HsaSummary();
            }

            return result;
        }

        /// <summary>
        /// Returns the stored list itself, so callers see and can change the live grid entries; an
        /// unlisted type value gives null.
        /// </summary>
        public List<HsaSummary> GetGridSummaries(AbsenceType absenceType)
        {
            List<HsaSummary> result = null;

            switch (absenceType)
            {
                case AbsenceType.Holiday:
                    result = HolGridEntitlements;
                    break;

                case AbsenceType.SickPaid:
                    result = SkpGridEntitlements;
                    break;

                case AbsenceType.SickUnpaid:
                    result = SktGridEntitlements;
                    break;

                case AbsenceType.SickHalfPaid:
                    result = SkhGridEntitlements;
                    break;

                case AbsenceType.AbsencePaid:
                    result = AbpGridEntitlements;
                    break;

                case AbsenceType.AbsenceUnpaid:
                    result = AbtGridEntitlements;
                    break;

                default:
                    break;
            }

            return result;
        }

        public List<HsaSummary> GetGridSummariesForDisplay(AbsenceType absenceType)
        {
            List<HsaSummary> result = new List<HsaSummary>();

            switch (absenceType)
            {
                case AbsenceType.Holiday:
                    foreach (var item in HolGridEntitlements)
                    {
                        // The holiday display list leaves out entries whose description is blank
                        // (grids with no details row) and the entry with grid ID 7. The other
                        // types return all ten entries.
                        if ((string.IsNullOrWhiteSpace(item.Description)) == false && item.GridID != 7)
                        {
                            result.Add(item.CloneMe());
                        }
                    }
                    break;

                case AbsenceType.SickPaid:
                    foreach (var item in SkpGridEntitlements)
                    {
                        result.Add(item.CloneMe());
                    }
                    break;

                case AbsenceType.SickUnpaid:
                    foreach (var item in SktGridEntitlements)
                    {
                        result.Add(item.CloneMe());
                    }
                    break;

                case AbsenceType.SickHalfPaid:
                    foreach (var item in SkhGridEntitlements)
                    {
                        result.Add(item.CloneMe());
                    }
                    break;

                case AbsenceType.AbsencePaid:
                    foreach (var item in AbpGridEntitlements)
                    {
                        result.Add(item.CloneMe());
                    }
                    break;

                case AbsenceType.AbsenceUnpaid:
                    foreach (var item in AbtGridEntitlements)
                    {
                        result.Add(item.CloneMe());
                    }
                    break;

                default:
                    break;
            }

            // Conversion works in place on the clones, so its return value is not needed here; the
            // stored lists stay in minutes.
            foreach (var item in result)
            {
                ConvertSummaryMinutesToHoursandMinutes(item);
            }

            return result;
        }

        /// <summary>
        /// Returns the stored group objects; the half-paid row is added as the third item only when
        /// ShowHalfPaidSick is set.
        /// </summary>
        public List<HsaSummary> GetSickGroupSummaries()
        {
            var result = new List<HsaSummary>();
            result.Add(GetSummary(AbsenceType.SickPaid));
            result.Add(GetSummary(AbsenceType.SickUnpaid));
            if (this.ShowHalfPaidSick)
            {
                result.Add(GetSummary(AbsenceType.SickHalfPaid));
            }

            return result;
        }

        /// <summary>
        /// Same selection as GetSickGroupSummaries, but each item is a converted copy.
        /// </summary>
        public List<HsaSummary> GetSickGroupSummariesForDisplay()
        {
            var result = new List<HsaSummary>();
            result.Add(GetSummaryForDisplay(AbsenceType.SickPaid));
            result.Add(GetSummaryForDisplay(AbsenceType.SickUnpaid));

            if (this.ShowHalfPaidSick)
            {
                result.Add(GetSummaryForDisplay(AbsenceType.SickHalfPaid));
            }

            return result;
        }

        /// <summary>
        /// Returns the stored paid and unpaid absence group objects, in that order.
        /// </summary>
        public List<HsaSummary> GetAbsenceGroupSummaries()
        {
            var result = new List<HsaSummary>();
            result.Add(GetSummary(AbsenceType.AbsencePaid));
            result.Add(GetSummary(AbsenceType.AbsenceUnpaid));

            return result;
        }

        /// <summary>
        /// Converted copies of the paid and unpaid absence group rows.
        /// </summary>
        public List<HsaSummary> GetAbsenceGroupSummariesForDisplay()
        {
            var result = new List<HsaSummary>();
            result.Add(GetSummaryForDisplay(AbsenceType.AbsencePaid));
            result.Add(GetSummaryForDisplay(AbsenceType.AbsenceUnpaid));

            return result;
        }

        /// <summary>
        /// Resolves a summary from an absence code. For types other than Holiday, the code is first
        /// mapped to a grid ID by the database lookup in GridIds, while Holiday codes are used as
        /// grid IDs directly. A resulting ID of 0 selects the group row and any other ID the grid
        /// entry, and a missing entry becomes a new empty summary.
        /// </summary>
        public HsaSummary GetSummary(AbsenceType absenceType, int absCode1)
        {
            HsaSummary result = null;

            // always map the type if supplied ...
            if (absenceType != AbsenceType.Holiday)
            {
                // Passes the enum member name, for example "SickPaid", as the lookup key, so
                // renaming an AbsenceType member changes what the stored procedure receives. Each
                // call makes one database round trip.
                var gridIds = new GridIds(absenceType.ToString(), absCode1);
                absCode1 = gridIds.GridId;
            }

            // now we either process either the group or a grid data ...
            if (absCode1 == 0)
            {
                result = GetSummary(absenceType);
            }
            else
            {
                result = GetGridSummary(absenceType, absCode1);
            }

            if (result == null)
            {
                result = new HsaSummary();
            }

            return result;
        }

        /// <summary>
        /// Uses employee only in the null check. The request's Type string goes through
        /// AbrTypeToAbsenceType, where a blank or unknown type becomes Holiday, and its Code goes
        /// to the two-argument GetSummary.
        /// </summary>
        public HsaSummary GetSummaryFromRequest(Employees employee, AbstractAbsence request)
        {
            HsaSummary result = null;

            if (employee != null && request != null)
            {
                var absenceType = EmployeeEntitlementCalc.Instance.AbrTypeToAbsenceType(request.Type);
                result = GetSummary(absenceType, request.Code);
            }

            // in the event of a problem ...
            if (result == null)
            {
                result = new HsaSummary();
            }

            return result;
        }

        /// <summary>
        /// Holiday is not listed, so it falls to the default and returns the new empty summary
        /// created above.
        /// </summary>
        public HsaSummary GetAccumulatedGridSummariesForDisplay(AbsenceType absenceType)
        {
            var result = new HsaSummary();

            switch (absenceType)
            {
                case AbsenceType.SickPaid:
                    result = AccumulateGridValues(absenceType, SkpGridEntitlements);
                    break;

                case AbsenceType.SickUnpaid:
                    result = AccumulateGridValues(absenceType, SktGridEntitlements);
                    break;

                case AbsenceType.SickHalfPaid:
                    result = AccumulateGridValues(absenceType, SkhGridEntitlements);
                    break;

                case AbsenceType.AbsencePaid:
                    result = AccumulateGridValues(absenceType, AbpGridEntitlements);
                    break;

                case AbsenceType.AbsenceUnpaid:
                    result = AccumulateGridValues(absenceType, AbtGridEntitlements);
                    break;

                default:
                    break;
            }

            return result;
        }

        #region Calculations ................................
        private void CalculateBookedTaken()
        {
            // There is no record type for half-paid sick, so no record is counted into it
            // directly; it gets values only from AdjustShowHalfPaidSick.
            CalculateBookedTaken(HolGridEntitlements, AbsenceType.Holiday,    HolidayInfo);
            CalculateBookedTaken(SkpGridEntitlements, AbsenceType.SickPaid,   SickInfo);
            CalculateBookedTaken(SktGridEntitlements, AbsenceType.SickUnpaid, SickInfo);
            CalculateBookedTaken(AbpGridEntitlements, AbsenceType.AbsencePaid,   AbsenceInfo);
            CalculateBookedTaken(AbtGridEntitlements, AbsenceType.AbsenceUnpaid, AbsenceInfo);

            // Must follow the SickPaid call above, since it compares that group's completed Taken
            // plus Booked against its limit.
            AdjustShowHalfPaidSick();
        }

        /// <summary>
        /// Keeps the records of one type and adds each one's quantity to a target row. A grid ID of
        /// 0 selects the group row, which holiday lacks, so those holiday records are skipped. Any
        /// other ID selects the matching grid entry, and IDs with no entry are dropped.
        /// </summary>
        private void CalculateBookedTaken(List<HsaSummary> gridEntitlements, AbsenceType absenceType, AbsenceTypeInfo absenceInfo)
        {
            var abrType = AbsenceTypeToAbrType(absenceType);
            var typeKey = AbsenceTypeToKey(absenceType);

            var filteredAbsences = new List<AbsenteeRecordSlim>();

            // The comparison is exact and case-sensitive against AbsenceTypeToAbrType, for example
            // "Sp", so a stored type with different case or trailing spaces would not be counted.
            foreach (var item in EmployeeAbsences)
            {
                if (item.Type == abrType)
                {
                    filteredAbsences.Add(item);
                }
            }

            foreach (var abr in filteredAbsences)
            {
                HsaSummary  summary = null;

                if (abr.GridId == 0)
                {
                    if (GroupEntitlements.ContainsKey(typeKey))
                    {
                        summary = GroupEntitlements[typeKey];
                    }
                }
                else
                {
                    summary = gridEntitlements.Find(x => x.GridID.Equals(abr.GridId));
                }

                if (summary != null)
                {
                    CalculateBookedTakenFromAbsenteeRecord(abr, absenceInfo, summary);
                }
             }
        }

        /// <summary>
        /// Works out one record's quantity and adds it to the summary. In day mode a record counts
        /// as 1 for period 'D' or any unlisted period, 0.5 for 'A' or 'M', and for 'C' counts 1
        /// only when Days is exactly 1, otherwise 0.5. In hours-minutes mode it counts TimePaid
        /// plus TimeUnpaid, added unchanged to the same totals as the minute-converted entitlement.
        /// </summary>
        private void CalculateBookedTakenFromAbsenteeRecord(AbsenteeRecordSlim abr, AbsenceTypeInfo absenceInfo, HsaSummary summary)
        {
            decimal qty = 0;

            // always work with days
            if (absenceInfo.ShowAsHoursMinutes == false)
            {
                switch (abr.Period)
                {
                    case 'D':
                        qty = 1;
                        break;

                    case 'C':
                        if (abr.Days == 1)
                        {
                            qty = 1;
                        }
                        else
                        {
                            qty = 0.5M;
                        }
                        break;

                    case 'A':
                    case 'M':
                        qty = 0.5M;
                        break;

                    default:
                        qty = 1;
                        break;
                }
            }
            else
            {
                qty = abr.TimePaid + abr.TimeUnpaid;
            }
            
            // A record dated strictly after the calculation date is Booked; anything on or before
            // it is Taken. For example, with a calculation date of the 10th, a record on the 11th
            // adds to Booked and one on the 10th adds to Taken.
            if (abr.ShiftDate > ShiftDate)
            {
                summary.Booked += qty;
            }
            else
            {
                summary.Taken += qty;
            }
        }

        private void CalculateRequested()
        {
            // Same five types as the booked/taken pass; half-paid sick has no request type, so it
            // never accumulates Requested.
            CalculateRequested(HolGridEntitlements, AbsenceType.Holiday,    HolidayInfo);
            CalculateRequested(SkpGridEntitlements, AbsenceType.SickPaid,   SickInfo);
            CalculateRequested(SktGridEntitlements, AbsenceType.SickUnpaid, SickInfo);
            CalculateRequested(AbpGridEntitlements, AbsenceType.AbsencePaid, AbsenceInfo);
            CalculateRequested(AbtGridEntitlements, AbsenceType.AbsenceUnpaid, AbsenceInfo);
        }
 
        private void CalculateRequested(List<HsaSummary> gridEntitlements, AbsenceType absenceType, AbsenceTypeInfo absenceInfo)
        {
            var abrType = AbsenceTypeToAbrType(absenceType);
            var typeKey = AbsenceTypeToKey(absenceType);

            // Uses the same exact Type match and the same grid-0-to-group routing as the records
            // pass.
            foreach (var abq in EmployeeRequests.Where(x => x.Type == abrType).ToList())
            {
                HsaSummary summary = null;

                if (abq.GridId == 0)
                {
                    if (GroupEntitlements.ContainsKey(typeKey))
                    {
                        summary = GroupEntitlements[typeKey];
                    }
                }
                else
                {
                    summary = gridEntitlements.Find(x => x.GridID.Equals(abq.GridId));
                }
                
                if (summary != null)
                {
                    CalculateRequestsFromRequestRecord(abq, absenceInfo, summary);
                }
            }
        }

        /// <summary>
        /// Uses the same quantity rules as CalculateBookedTakenFromAbsenteeRecord, but every
        /// matching request adds to Requested whatever its date.
        /// </summary>
        private void CalculateRequestsFromRequestRecord(AbsenteeRequestsSlim abq, AbsenceTypeInfo absenceInfo, HsaSummary summary)
        {
            decimal qty = 0;

            // always work with days
            if (absenceInfo.ShowAsHoursMinutes == false)
            {
                switch (abq.Period)
                {
                    case 'D':
                        qty = 1;
                        break;

                    case 'C':
                        if (abq.Days == 1)
                        {
                            qty = 1;
                        }
                        else
                        {
                            qty = 0.5M;
                        }
                        break;

                    case 'A':
                    case 'M':
                        qty = 0.5M;
                        break;

                    default:
                        qty = 1;
                        break;
                }
            }
            else
            {
                qty = abq.TimePaid +  abq.TimeUnpaid ;
            }

            // Adds to the total, so each matching request adds its quantity.
            summary.Requested += qty;
        }

        /// <summary>
        /// <para>
        /// In some instances a sick allowance can only be applied for up to eight weeks before
        /// receiving either half-pay or no pay. Companies will differ in the amount of cash they are
        /// prepared to part with (if at all) to support any employees experiencing prolonged periods
        /// of illness. When the sick allowance is exhausted a further eight weeks at half-pay should
        /// be factored in before entering a no-sick period until the employee can prove that they are
        /// fit to return to work. The most severe illness could see a period of over 40 weeks
        /// inclusive. Everything revolving around employee ill health is very sensitive and must be
        /// impartially dealt with to avoid claims of bias, unfair dismissal or worse.
        /// </para>
        /// 
        /// <para>
        /// A company can apply a limit on the time you can book SICK (via a company rule/Account Option)
        /// and by using a toggle per SICK type you can create a HALF paid entitlement.
        /// The User Account Option is called:
        /// 
        /// “SickLimit” (set this to the MAXIMUM allowed, e.g. 289.00)
        /// 
        /// A Company Option (Account Option) to switch on the Shows the <half paid> SICK type.
        /// 
        /// “SickHalfPay”  = True or False (e.g. [x]>)
        /// </para>
        /// 
        /// 
        /// <para>
        /// We need a ’Half paid” row. (e.g regardless of the number of entitlements, any added entitlement
        /// above this amount is added to the “Normal Paid” row)
        /// </para>
        ///
        /// <para>
        /// NOTE: if there is no UserOption, then there is no adjustment. (e.g Everything HALF PAID)
        /// </para>
        /// 
        /// <para>
        /// The calculation only needs to adjust the SICK paid line to limit Remaining to zero. Used has to
        /// be the amount of SICK time booked. The number booked can be an absolute not relative
        /// </para>
        /// 
        /// e.g 
        /// 
        /// Example of fixing this so that the sick pay limit is 142
        /// 
        /// 142 – 135 = 7
        /// 	Used = [7]
        /// 	Used – 4 = -3 = Adjusted Used
        /// 	
        /// Now the spare 3( the part of the limit that is not used) is added to the Half Paid row. i.e, set Used = 7, and Booked = 0
        /// 	
        /// Tidy up. re-assign the overbooking to the Half Paid row. i.e Set Booked = 4.
        /// </summary>
        private void AdjustShowHalfPaidSick()
        {
            // With the flag off nothing changes, and the half-paid group gets no Remaining at all.
            if (this.ShowHalfPaidSick)
            {
                // Acts only when the SickPaid group's Taken plus Booked exceed its Entitlement
                // plus CarriedOver. For example, with a limit of 10, Taken 6 and Booked 7 give 10
                // − 13 = −3, so the reallocation runs; Taken 6 and Booked 4 leave everything as it
                // is.
                if ((this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Entitlement + this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].CarriedOver) -
                    (this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Taken + this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Booked) < 0.0000M)
                {
                    // The limit is used as an absolute value. carryThru starts at the full limit,
                    // which is what the Booked step below uses when nothing has been Taken.
                    var originalLimit = Math.Abs(this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Entitlement + this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].CarriedOver);
                    var carryThru = originalLimit;
                    
                    // Used = [7] (e.g x/y [x] is 'Used')
                    if (this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Taken > 0)
                    {
                        // Taken overflow: with limit 10, Taken 12 and Booked 5, carryThru is −2,
                        // so SickPaid becomes Taken 10 and Booked 0 while SickHalfPaid gets Taken
                        // 2 and Booked 5. The half-paid values are assigned, which replaces
                        // anything already there.
                        carryThru = originalLimit - this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Taken;

                        // Used – 4 = -3 = Adjusted Used (e.g on the Paid line 7 - 4 = 3)
                        if (carryThru <= 0)
                        {
                            // now we know that there was a value in Booked, so copy the original requested time over
                            this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Taken = originalLimit;
                            // now move the spill time into the the HALF paid didvisons (use the absolute value)
                            this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickHalfPaid)].Taken = Math.Abs(carryThru);
                            // now move the spill booked time into the HALF Paid booked area ...
                            this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickHalfPaid)].Booked = this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Booked;

                            // we know that we needed to invalidate the booking line as the value has been
                            // moved into the SickHalfPaid area (its not lost because the taken has been adjusted)
                            this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Booked = 0;
                        }
                    }

                    // now we know that the Booked line needed to be reset to via the half paid area
                    if (carryThru > 0 && this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Booked > 0)
                    {
                        // Now the spare 3( the part of the limit that is not used) is added to the Half Paid row. i.e, set Used = 7, and Booked = 0
                        originalLimit = carryThru - this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Booked;

                        // anything less than zero needs to be via the half paid line ...
                        if (originalLimit <= 0)
                        {
                            // Booked overflow: with limit 10, Taken 6 and Booked 7, carryThru is 4
                            // and 4 − 7 = −3, so SickPaid Booked becomes 4 (Taken 6 plus Booked 4
                            // fills the limit) and SickHalfPaid Booked becomes 3. With Taken 0 and
                            // Booked 13, SickPaid keeps 10 booked and half paid gets 3.
                            this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)].Booked = carryThru;
                            // not set the half paid booked areas
                            this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickHalfPaid)].Booked = Math.Abs(originalLimit);
                        }                        
                    }
                }

                // CalulateRemaining does not include the half-paid group, so its Remaining and
                // RemainingX are computed only here. SickPaid's Remaining is recomputed later from
                // the adjusted values.
                CalculateRemaining(this.GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickHalfPaid)], SickInfo);
            }
        }

        private void CalulateRemaining()
        {
            // All grid lists except half-paid sick, then the four non-half-paid group rows;
            // holiday has no group row to update.
            CalculateRemaining(HolGridEntitlements, HolidayInfo);
            CalculateRemaining(SkpGridEntitlements, SickInfo);
            CalculateRemaining(SktGridEntitlements, SickInfo);
            CalculateRemaining(AbpGridEntitlements, AbsenceInfo);
            CalculateRemaining(AbtGridEntitlements, AbsenceInfo);

            CalculateRemaining(GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)], SickInfo);
            CalculateRemaining(GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickUnpaid)], SickInfo);
            CalculateRemaining(GroupEntitlements[AbsenceTypeToKey(AbsenceType.AbsencePaid)], AbsenceInfo);
            CalculateRemaining(GroupEntitlements[AbsenceTypeToKey(AbsenceType.AbsenceUnpaid)], AbsenceInfo);
        }

        /// <summary>
        /// Applies the single-summary calculation to each of the ten entries in a grid list.
        /// </summary>
        private void CalculateRemaining(List<HsaSummary> gridEntitlements, AbsenceTypeInfo absenceInfo)
        {
            foreach (var item in gridEntitlements)
            {
                CalculateRemaining(item, absenceInfo);
            }
        }

        /// <summary>
        /// With Entitlement 20, CarriedOver 2, Taken 5 and Booked 3, a rolling 12-month holiday
        /// gives Remaining 22 − 5 = 17, and every other case gives 22 − 8 = 14. RemainingX is 14 in
        /// both cases.
        /// </summary>
        private void CalculateRemaining(HsaSummary summary, AbsenceTypeInfo absenceInfo)
        {
            // holidays on a rolling 12 month year do not subtract the booked time from the remaining
            if (absenceInfo.Group == AbsenceGroup.Holiday && absenceInfo.IsRolling12Month == true)
            {
                summary.Remaining = (summary.Entitlement + summary.CarriedOver) - (summary.Taken);
            }
            else 
            {
                // Every group except rolling 12-month holidays subtracts booked future time from
                // Remaining as well as time already taken.
                summary.Remaining = (summary.Entitlement + summary.CarriedOver)-(summary.Taken + summary.Booked);
                
            }


            /// QUOTE >>>
            /// and change this formula : (Entitlement + Carried – Remaining) 
            /// to : (Entitlement + Carried – Taken - Booked) 
            /// which affects the X column when displayed on the details panel
            /// <<<
            /// NOTE: RemainingX means a SPECIAL ‘REMAINING’
            summary.RemainingX = (summary.Entitlement + summary.CarriedOver) - (summary.Taken + summary.Booked);
        }

        #endregion

        #region Database Load/Save .........................

        /// <summary>
        /// Only the description of each grid detail row is used. The type codes passed here ("SP",
        /// "AP") are upper case, unlike the record type strings from AbsenceTypeToAbrType.
        /// </summary>
        private void GetAbsenceTypeDetails(int clockNumber)
        {
            var holidaysGrid = AbsenceTypeGridDetailsRepository.Instance.FromClockNoForType("H", clockNumber);
            ParseAbsenceDetails(holidaysGrid, HolGridEntitlements);

            var sickPaidGrid = AbsenceTypeGridDetailsRepository.Instance.FromClockNoForType("SP", clockNumber);
            ParseAbsenceDetails(sickPaidGrid, SkpGridEntitlements);

            var sickUnpaidGrid = AbsenceTypeGridDetailsRepository.Instance.FromClockNoForType("S", clockNumber);
            ParseAbsenceDetails(sickUnpaidGrid, SktGridEntitlements);

            var absencePaidGrid = AbsenceTypeGridDetailsRepository.Instance.FromClockNoForType("AP", clockNumber);
            ParseAbsenceDetails(absencePaidGrid, AbpGridEntitlements);

            var absenceUnpaidGrid = AbsenceTypeGridDetailsRepository.Instance.FromClockNoForType("A", clockNumber);
            ParseAbsenceDetails(absenceUnpaidGrid, AbtGridEntitlements);
        }

        private void GetEmployeeAbsences(int clockNumber, DateTime joinDate)
        {
            // New lists on every call, so records from a previous Calculate are never counted
            // again.
            EmployeeAbsences  = new List<AbsenteeRecordSlim>();
            EmployeeRequests  = new List<AbsenteeRequestsSlim>();

            List<AbsenteeRecordSlim> recordList = null;
            List<AbsenteeRequestsSlim> requestList = null;

            // One calculator serves all three groups. The year window and IsRolling12Month are
            // read straight after each CalculateEx call, before the next call for another year
            // name.
            var yearCalculator = new iTimeBusinessLayer.Business.SelfService.Absences.clsYear();
            yearCalculator.ShiftDate  = ShiftDate;
            yearCalculator.EmployeeJoinDate = joinDate;
            yearCalculator.ClockNumber = clockNumber;
            yearCalculator.NotShowHSAEntitlementFromJoindate = this.NotShowHSAEntitlementFromJoindate;

            // Holiday records and requests are bounded by the holiday year; sick and absence use
            // their own years below.
            yearCalculator.CalculateEx(clockNumber, "HolidayYear");
            recordList  = GetEmployeeAbsences(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.Holiday);
            if (recordList != null)
            {
                EmployeeAbsences.AddRange(recordList);
            }

            requestList = GetEmployeeRequests(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.Holiday);
            if (requestList != null)
            {
                EmployeeRequests.AddRange(requestList);
            }

            // Read before the next CalculateEx call so that it reflects the holiday year.
            HolidayInfo.IsRolling12Month = yearCalculator.IsRolling12Month;

            // Both paid and unpaid sick records and requests share the sick year window.
            yearCalculator.CalculateEx(clockNumber, "SickYear");
            recordList  = GetEmployeeAbsences(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.SickPaid);
            if (recordList != null)
            {
                EmployeeAbsences.AddRange(recordList);
            }

            recordList  = GetEmployeeAbsences(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.SickUnpaid);
            if (recordList != null)
            {
                EmployeeAbsences.AddRange(recordList);
            }

            requestList = GetEmployeeRequests(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.SickPaid);
            if (requestList != null)
            {
                EmployeeRequests.AddRange(requestList);
            }

            requestList = GetEmployeeRequests(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.SickUnpaid);
            if (requestList != null)
            {
                EmployeeRequests.AddRange(requestList);
            }

            SickInfo.IsRolling12Month = yearCalculator.IsRolling12Month;

            // Both paid and unpaid absence records and requests share the absence year window.
            yearCalculator.CalculateEx(clockNumber, "AbsenceYear");
            recordList  = GetEmployeeAbsences(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.AbsencePaid);
            if (recordList != null)
            {
                EmployeeAbsences.AddRange(recordList);
            }

            recordList  = GetEmployeeAbsences(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.AbsenceUnpaid);
            if (recordList != null)
            {
                EmployeeAbsences.AddRange(recordList);
            }

            requestList = GetEmployeeRequests(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.AbsencePaid);
            if (requestList != null)
            {
                EmployeeRequests.AddRange(requestList);
            }

            requestList = GetEmployeeRequests(clockNumber, yearCalculator.YearDateBegin, yearCalculator.YearDateEnd, AbsenceType.AbsenceUnpaid);
            if (requestList != null)
            {
                EmployeeRequests.AddRange(requestList);
            }

            AbsenceInfo.IsRolling12Month = yearCalculator.IsRolling12Month;
        }


        /// <summary>
        /// Maps the type to its stored record code (for example "Sp") and returns the repository's
        /// list as it comes; the new list created above is replaced.
        /// </summary>
        private List<AbsenteeRecordSlim> GetEmployeeAbsences(int clockNumber, DateTime dateFrom, DateTime dateTo, AbsenceType absenceType)
        {
            var type = AbsenceTypeToAbrType(absenceType);

            var result = new List<AbsenteeRecordSlim>();

            // type needs to be still X or Xp type db format as this data set is for all types for
            // that employee
            result = AbsenteeRecordSlimRepository.Instance.isys_ss_get_Absentee_Records_Partial(clockNumber, dateFrom, dateTo, type);

            return result;
        }

        /// <summary>
        /// Same mapping as the records query, for requests.
        /// </summary>
        private List<AbsenteeRequestsSlim> GetEmployeeRequests(int clockNumber, DateTime dateFrom, DateTime dateTo, AbsenceType absenceType)
        {
            var type = AbsenceTypeToAbrType(absenceType);

            var result = new List<AbsenteeRequestsSlim>();

            // type needs to be still X or Xp type db format as this data set is for all types for
            // that employee
            result = AbsenteeRequestsSlimRepository.Instance.isys_ss_get_Absentee_Requests_Partial(clockNumber, dateFrom, dateTo, type);

            return result;
        }


        /// <summary>
        /// Reads one row per grid ID for the employee, including ID 0 for the group rows, and
        /// spreads each row's per-type values into the matching summaries.
        /// </summary>
        private void GetEmployeeEntitlements(int clockNumber)
        {
            var result = new List<EmployeeEntitlementsRec>();

            result = EmployeeEntitlementsRecRepository.Instance.isys_ss_get_Employee_Entitlements(clockNumber);

            bool firstIteration = true;

            if (result != null)
            {
                foreach (var item in result)
                {
                    if (firstIteration == true)
                    {
                        // The display flags come from the first row only; 'y' and 'Y' both mean
                        // hours-minutes. With no rows, all flags stay false and records count as
                        // days.
                        HolidayInfo.ShowAsHoursMinutes = (Char.ToUpper(item.EMP_HOL_Flag) == 'Y');
                        SickInfo.ShowAsHoursMinutes    = (Char.ToUpper(item.EMP_SCK_Flag) == 'Y');
                        AbsenceInfo.ShowAsHoursMinutes = (Char.ToUpper(item.EMP_ABS_Flag) == 'Y');
                        firstIteration = false;
                    }

                    // Each row feeds every type. ParseEntitlements decides from the grid ID
                    // whether the group row or a grid entry receives the values.
                    var gridId = item.GridID;
                    ParseEntitlements(item, HolGridEntitlements, gridId, AbsenceType.Holiday);
                    ParseEntitlements(item, SkpGridEntitlements, gridId, AbsenceType.SickPaid);
                    ParseEntitlements(item, SktGridEntitlements, gridId, AbsenceType.SickUnpaid);

                    // ignore the half paid grid items ...
                    if (gridId == 0)
                    {
                        // Half-paid entitlements are read only into the group row; grid entries
                        // for half paid are not filled.
                        ParseEntitlements(item, SkhGridEntitlements, gridId, AbsenceType.SickHalfPaid);
                    }
                    
                    ParseEntitlements(item, AbpGridEntitlements, gridId, AbsenceType.AbsencePaid);
                    ParseEntitlements(item, AbtGridEntitlements, gridId, AbsenceType.AbsenceUnpaid);
                }
            }
        }

        /// <summary>
        /// Resets both flags first, so a company that has no such rules gets no sick limit and no
        /// half-paid row.
        /// </summary>
        private void GetCompanyEntitlements(Employees employee)
        {
            this.UseCompanySickLimit = false;
            this.ShowHalfPaidSick = false;

            var result = Admin_CompanyRepository.Instance.GetMainRulesForCompany(employee.data.EMP_CMP_Code.Trim());

            foreach (var rule in result.ToList())
            {
                // A SickLimit value that does not parse as a float is ignored and leaves the limit
                // switched off.
                if (rule.data.ADM_Key == "SickLimit" && float.TryParse(rule.data.ADM_Value, out float fieldValue))
                {
                    this.UseCompanySickLimit = true;
                    this.CompanySickLimit = fieldValue;
                }
                
                // Only the key's presence matters; the rule's value is not checked.
                if (rule.data.ADM_Key == "SickHalfPay")
                {
                    this.ShowHalfPaidSick = true;
                }
            }
        }



        /// <summary>
        /// Copies Entitlement and CarriedOver for one type from a row into the group row (grid ID
        /// 0) or the grid entry. The values are assigned, so a later row with the same grid ID
        /// replaces an earlier one, and a row with no target entry is ignored.
        /// </summary>
        private void ParseEntitlements(EmployeeEntitlementsRec    rec, 
                                       List<HsaSummary>           gridEntitlements, 
                                       int                        gridID, 
                                       AbsenceType                absenceType)
        {
            var typeKey = AbsenceTypeToKey(absenceType);

            HsaSummary summaryItem = null;

            if (gridID == 0)
            {
                if (GroupEntitlements.ContainsKey(typeKey))
                {
                    summaryItem = GroupEntitlements[typeKey];
                }
            }
            else
            {
                summaryItem = gridEntitlements.Find(x => x.GridID.Equals(gridID));
            }

            if (summaryItem != null)
            {
                // The key from AbsenceTypeToKey selects the pair of columns; an empty key matches
                // no case and writes nothing.
                switch (typeKey)
                {
                    case "HOL":
                        summaryItem.Entitlement = Convert.ToDecimal(rec.HOLENTITLED);
                        summaryItem.CarriedOver = Convert.ToDecimal(rec.HOLCARRIED);
                        break;

                    case "SKP":
                        summaryItem.Entitlement = Convert.ToDecimal(rec.SKPENTITLED);
                        summaryItem.CarriedOver = Convert.ToDecimal(rec.SKPCARRIED);
                        break;

                    case "SKT":
                        summaryItem.Entitlement = Convert.ToDecimal(rec.SKTENTITLED);
                        summaryItem.CarriedOver = Convert.ToDecimal(rec.SKTCARRIED);
                        break;

                    case "SKH":
                        summaryItem.Entitlement = Convert.ToDecimal(rec.SKHENTITLED);
                        summaryItem.CarriedOver = Convert.ToDecimal(rec.SKHCARRIED);
                        break;

                    case "ABP":
                        summaryItem.Entitlement = Convert.ToDecimal(rec.ABPENTITLED);
                        summaryItem.CarriedOver = Convert.ToDecimal(rec.ABPCARRIED);
                        break;

                    case "ABT":
                        summaryItem.Entitlement = Convert.ToDecimal(rec.ABTENTITLED);
                        summaryItem.CarriedOver = Convert.ToDecimal(rec.ABTCARRIED);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the trimmed description on the grid entry whose ID matches each details row; rows
        /// for IDs with no entry are skipped.
        /// </summary>
        private void ParseAbsenceDetails(List<AbsenceTypeGridDetails> grid, List<HsaSummary> gridEntitlements)
        {
            foreach (var item in grid)
            {
                var gridID = item.data.GridID;

                var summaryItem = gridEntitlements.Find(x => x.GridID.Equals(gridID));

                if (summaryItem != null)
                {
                    summaryItem.Description = item.data.Description.Trim();
                }
            }
        }

        #endregion

        #region Hours/Minutes Adjustmnets .............................

        /// <summary>
        /// Converts the entitlement and carried-over values of hours-minutes groups to minutes and
        /// marks them for display conversion. It must run only once per Initialize because it works
        /// in place: a second pass would turn 7.5 into 450 and then into 27000.
        /// </summary>
        private void AdjustSummaryItems()
        {
            if (HolidayInfo.ShowAsHoursMinutes)
            {
                AdjustSummaryItemsForHoursMinutes(HolGridEntitlements);
            }

            if (SickInfo.ShowAsHoursMinutes)
            {
                // The sick group rows are converted here; the half-paid group is converted only
                // when ShowHalfPaidSick is set.
                AdjustSummaryItemForHoursMinutes(GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickPaid)]);
                AdjustSummaryItemForHoursMinutes(GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickUnpaid)]);
                if (this.ShowHalfPaidSick)
                {
                    AdjustSummaryItemForHoursMinutes(GroupEntitlements[AbsenceTypeToKey(AbsenceType.SickHalfPaid)]);
                }

                AdjustSummaryItemsForHoursMinutes(SkpGridEntitlements);
                AdjustSummaryItemsForHoursMinutes(SktGridEntitlements);
            }

            if (AbsenceInfo.ShowAsHoursMinutes)
            {
                AdjustSummaryItemForHoursMinutes(GroupEntitlements[AbsenceTypeToKey(AbsenceType.AbsencePaid)]);
                AdjustSummaryItemForHoursMinutes(GroupEntitlements[AbsenceTypeToKey(AbsenceType.AbsenceUnpaid)]);

                AdjustSummaryItemsForHoursMinutes(AbtGridEntitlements);
                AdjustSummaryItemsForHoursMinutes(AbpGridEntitlements);
            }
        }

        private void AdjustSummaryItemsForHoursMinutes(List<HsaSummary> summaryItems)
        {
            foreach (var item in summaryItems)
            {
                AdjustSummaryItemForHoursMinutes(item);
            }
        }

        /// <summary>
        /// The " (H.m)" suffix is added only when ShowHoursMinutesFlagInType is set and Type is not
        /// blank.
        /// </summary>
        private void AdjustSummaryItemForHoursMinutes(HsaSummary summaryItem)
        {
            if (ShowHoursMinutesFlagInType && string.IsNullOrWhiteSpace(summaryItem.Type) == false)
            {
                summaryItem.Type += " (H.m)";
            }
            // This flag makes ConvertSummaryMinutesToHoursandMinutes turn the minute totals back
            // into hours.minutes form for display.
            summaryItem.IsHoursMinutes = true;

            summaryItem.Entitlement = ConvertDecimalHoursMinutesToDecimalMinutes(summaryItem.Entitlement);
            summaryItem.CarriedOver = ConvertDecimalHoursMinutesToDecimalMinutes(summaryItem.CarriedOver);
        }

        #endregion

        #region Misc.Conversions ..................................

        /// <summary>
        /// Treats the fraction as part of an hour: 7.5 becomes 7 × 60 + 0.5 × 60 = 450 minutes,
        /// rounded to two places.
        /// </summary>
        public decimal ConvertDecimalHoursMinutesToDecimalMinutes(decimal inputValue)
        {
            int wholeHours = Convert.ToInt32(Math.Truncate(inputValue));
            decimal remainderMinutes = inputValue - wholeHours;

            decimal minutes;
            minutes = remainderMinutes * 60;

            return Math.Round((wholeHours * 60) + minutes, 2);
            
        }

        /// <summary>
        /// Turns decimal hours into hours.minutes form: 7.5 gives 7 hours and 30 minutes, returned
        /// as 7 + 30 / 100 = 7.30.
        /// </summary>
        public decimal ConvertDecimalTimeToDecimalHoursMinutes(decimal inputValue)
        {
            int wholeHours = Convert.ToInt32(Math.Truncate(inputValue));
            decimal remainderMinutes = inputValue - wholeHours;

            decimal minutes;
            minutes = remainderMinutes * 60;

            return Math.Round(wholeHours + (minutes / 100), 2);
        }

        /// <summary>
        /// Reverses the hours.minutes form: 7.30 gives 7 + 0.30 × 100 / 60 = 7.5. The absolute
        /// value is used, so the result is never negative (−7.30 also gives 7.5).
        /// </summary>
        public decimal ConvertDecimalHoursMinutesToDecimalTime(decimal value)
        {
            decimal absVal = value < 0 ? Math.Abs(value) : value;
            int wholeHours = Convert.ToInt32(Math.Truncate(absVal));
            decimal remainderMinutes = absVal - wholeHours;
            decimal result = Math.Round(wholeHours + (remainderMinutes*100/60), 2);
            return result;
        }


        /// <summary>
        /// Changes every total on the object it receives from minutes to hours.minutes and returns
        /// that same object, which is why callers clone stored rows first. For example, 450 gives
        /// 450 / 60 = 7 by integer division plus (450 % 60) / 100 = 0.30, so 7.30. Negative values
        /// keep their sign: −90 gives −1 + (−0.30) = −1.30.
        /// </summary>
        public HsaSummary ConvertSummaryMinutesToHoursandMinutes(HsaSummary summary)
        {
            if (summary.IsHoursMinutes)
            {
                summary.Adjust      = (Convert.ToInt32(Math.Truncate(summary.Adjust)) / 60) + ((summary.Adjust % 60) / 100);
                summary.Allowed     = (Convert.ToInt32(Math.Truncate(summary.Allowed)) / 60) + ((summary.Allowed % 60) / 100);
                summary.Booked      = (Convert.ToInt32(Math.Truncate(summary.Booked)) / 60) + ((summary.Booked % 60) / 100);
                summary.CarriedOver = (Convert.ToInt32(Math.Truncate(summary.CarriedOver)) / 60) + ((summary.CarriedOver % 60) / 100);
                summary.Entitlement = (Convert.ToInt32(Math.Truncate(summary.Entitlement)) / 60) + ((summary.Entitlement % 60) / 100);
                summary.Remaining   = (Convert.ToInt32(Math.Truncate(summary.Remaining)) / 60) + ((summary.Remaining % 60) / 100);
                summary.RemainingX  = (Convert.ToInt32(Math.Truncate(summary.RemainingX)) / 60) + ((summary.RemainingX % 60) / 100);
                summary.Requested   = (Convert.ToInt32(Math.Truncate(summary.Requested)) / 60) + ((summary.Requested % 60) / 100);
                summary.Taken       = (Convert.ToInt32(Math.Truncate(summary.Taken)) / 60) + ((summary.Taken % 60) / 100);
            }

            return summary;
        }

        /// <summary>
        /// These keys index GroupEntitlements and select the columns in ParseEntitlements; an
        /// unlisted type gives an empty string, which matches neither.
        /// </summary>
        private string AbsenceTypeToKey(AbsenceType absenceType)
        {
            var result = "";

            switch (absenceType)
            {
                case AbsenceType.Holiday:
                    result = "HOL";
                    break;

                case AbsenceType.SickPaid:
                    result = "SKP";
                    break;

                case AbsenceType.SickUnpaid:
                    result = "SKT";
                    break;

                case AbsenceType.SickHalfPaid:
                    result = "SKH";
                    break;
                
                case AbsenceType.AbsencePaid:
                    result = "ABP";
                    break;

                case AbsenceType.AbsenceUnpaid:
                    result = "ABT";
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gives the type code stored on absence records and requests. SickHalfPaid is not listed
        /// and gets an empty string, so no record is ever matched to it.
        /// </summary>
        private string AbsenceTypeToAbrType(AbsenceType absenceType)
        {
            var result = "";

            switch (absenceType)
            {
                case AbsenceType.Holiday:
                    result = "H";
                    break;

                case AbsenceType.SickPaid:
                    result = "Sp";
                    break;

                case AbsenceType.SickUnpaid:
                    result = "S";
                    break;

                case AbsenceType.AbsencePaid:
                    result = "Ap";
                    break;

                case AbsenceType.AbsenceUnpaid:
                    result = "A";
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Trims and upper-cases the code first, so "Sp" and "SP" both map to SickPaid. Null, blank
        /// or unknown codes return Holiday.
        /// </summary>
        public AbsenceType AbrTypeToAbsenceType(string abrType)
        {
            var result = AbsenceType.Holiday;

            if (string.IsNullOrWhiteSpace(abrType) == false)
            {
                switch (abrType.Trim().ToUpper())
                {
                    case "H":
                        result = AbsenceType.Holiday;
                        break;

                    case "SP":
                        result = AbsenceType.SickPaid;
                        break;

                    case "S":
                        result = AbsenceType.SickUnpaid;
                        break;

                    case "AP":
                        result = AbsenceType.AbsencePaid;
                        break;

                    case "A":
                        result = AbsenceType.AbsenceUnpaid;
                        break;

                    default:
                        break;
                }
            }

            return result;
        }


        /// <summary>
        /// Starts from a copy of the object GetSummary returns and adds each grid into it, then
        /// converts the total for display.
        /// </summary>
        private HsaSummary AccumulateGridValues(AbsenceType abs, List<HsaSummary> gridEntitlements)
        {
            // Starts from a copy of the group row so the stored row is not changed by the
            // additions. Holiday, which has no group row, starts from an empty summary.
            HsaSummary result = GetSummary(abs).CloneMe();

            foreach (var gridItem in gridEntitlements)
            {
                result = AccumulateSummaryValues(result, gridItem);
            }

            // if we are dealing with the "sickpaid" type then we also have to add the half paid values
            // in to make it matxh the grid otherwise the values wont reconcile

            if (this.ShowHalfPaidSick && abs.ToString() == "SickPaid")
            {
                // The half-paid group is added only for SickPaid and only when ShowHalfPaidSick is
                // set.
                var halfPaid = GetSummary(AbsenceType.SickHalfPaid);
                result = AccumulateSummaryValues(result, halfPaid);
            }

            // Conversion checks IsHoursMinutes on the result, which AccumulateSummaryValues never
            // changes, so the starting summary alone decides whether the total is converted.
            return ConvertSummaryMinutesToHoursandMinutes(result);
        }

        /// <summary>
        /// Adds every numeric total of summary2 into summary1 and returns summary1, changing it in
        /// place; IsHoursMinutes, Description and Type are left as they were.
        /// </summary>
        private HsaSummary AccumulateSummaryValues(HsaSummary summary1, HsaSummary summary2)
        {
            summary1.Adjust      = summary1.Adjust      + summary2.Adjust;
            summary1.Allowed     = summary1.Allowed     + summary2.Allowed;
            summary1.Booked      = summary1.Booked      + summary2.Booked;
            summary1.CarriedOver = summary1.CarriedOver + summary2.CarriedOver;
            summary1.Entitlement = summary1.Entitlement + summary2.Entitlement;
            summary1.Remaining   = summary1.Remaining   + summary2.Remaining;
            summary1.RemainingX  = summary1.RemainingX  + summary2.RemainingX;
            summary1.Requested   = summary1.Requested   + summary2.Requested;
            summary1.Taken       = summary1.Taken       + summary2.Taken;

            return summary1;
        }

        /// <summary>
        /// Will read any potential stuff held in the company options table (Admin_Company)
        /// to check for certain values. 
        /// </summary>
        private void isFixedYearEntitlementCalculation(Employees employee)
        {
            // Cleared first, so the flag is true only when the current company has a TOIL rule.
            this.NotShowHSAEntitlementFromJoindate = false;

            var result = Admin_CompanyRepository.Instance.GetMainRulesForCompany(employee.data.EMP_CMP_Code.Trim());

            foreach (var company in result.ToList())
            {
                if (company.data.ADM_Key == "TOIL")
                {
                    this.NotShowHSAEntitlementFromJoindate = true;
                }
            }
        }


        #endregion

        #region Helper Classes .........................................
        /// <summary>
        /// Result row of the grid ID lookup; its GridId maps from the "GridId" column.
        /// </summary>
        public class GridIds
        {
            [DataMapping("GridId")]
            [TableUniqueKey]
            public int GridId { get; set; }

            /// <summary>
            /// Creates an instance without querying the database.
            /// </summary>
            public GridIds()
            {

            }

            /// <summary>
            /// Runs the grid ID stored procedure with the absence type name and code, then copies
            /// the returned GridId onto this instance.
            /// </summary>
            public GridIds(string absenceType, int absCode)
            {
                var result = DataLayer.GetDataLayer.GetUsingStoredProcedure<GridIds>
                                    ("isys_ss_get_Grid_Id", new DataParameter[] { new DataParameter("@AbsenceType", absenceType, DataParameter.ParamDirection.Input),
                                                                                  new DataParameter("@AbsCode", absCode, DataParameter.ParamDirection.Input) });

                this.GridId = result.GridId;
            }
        }

        /// <summary>
        /// Minimal absence record row, mapped column by column from the partial records procedure.
        /// </summary>
        [TableMapping("AbsenteeRecordSlim")]
        public class AbsenteeRecordSlim
        {
            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("GridID")]
            [TableUniqueKey]
            public int GridId { get; set; }

            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Id")]
            [TableUniqueKey]
            public int AbrId { get; set; }

            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Clock_No")]
            [TableUniqueKey]
            public int ClockNumber { get; set; }

            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Shift_Date")]
            [TableUniqueKey]
            public DateTime ShiftDate { get; set; }

            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Type")]
            [TableUniqueKey]
            public string Type { get; set; }

            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Code")]
            [TableUniqueKey]
            public int Code { get; set; }

            /// <summary>
            /// Read only for period 'C', where exactly 1 counts as a full day and any other value
            /// as half a day.
            /// </summary>
            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Days")]
            [TableUniqueKey]
            public float Days { get; set; }

            /// <summary>
            /// Selects the day quantity in CalculateBookedTakenFromAbsenteeRecord: 'D' and unlisted
            /// codes count 1, 'A' and 'M' count 0.5, and 'C' depends on Days.
            /// </summary>
            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Period")]
            [TableUniqueKey]
            public char Period { get; set; }

            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Flag")]
            [TableUniqueKey]
            public char Flag { get; set; }

            /// <summary>
            /// In hours-minutes mode, this and TimeUnpaid are summed as the record's quantity.
            /// </summary>
            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Time")]
            [TableUniqueKey]
            public int TimePaid { get; set; }

            [System.Xml.Serialization.XmlAttribute]
            [DataMapping("ABR_Time_Unpaid")]
            [TableUniqueKey]
            public int TimeUnpaid { get; set; }
        }
        
        /// <summary>
        /// Lazily created shared wrapper around the partial absence records stored procedure; it
        /// holds no state of its own.
        /// </summary>
        public sealed class AbsenteeRecordSlimRepository
        {
            private static volatile AbsenteeRecordSlimRepository instance;
            private static object syncRoot = new Object();

            private AbsenteeRecordSlimRepository()
            {
            }

            /// <summary>
            /// Uses the same double-checked creation as EmployeeEntitlementCalc.Instance.
            /// </summary>
            public static AbsenteeRecordSlimRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                            {
                                instance = new AbsenteeRecordSlimRepository();
                            }
                        }
                    }

                    return instance;
                }
            }

            /// <summary>
            /// Returns the records for one clock number, date range and type code, as mapped by the
            /// data layer.
            /// </summary>
            public List<AbsenteeRecordSlim> isys_ss_get_Absentee_Records_Partial(int clockno, DateTime dateFrom, DateTime dateTo, string abrType)
            {
                var result = DataLayer.GetDataLayer.GetListUsingStoredProcedure<AbsenteeRecordSlim>
                    ("isys_ss_get_Absentee_Records_Partial", new DataParameter[]
                    {
                        new DataParameter("@clockno", clockno, DataParameter.ParamDirection.Input),
                        new DataParameter("@dateFrom", dateFrom, DataParameter.ParamDirection.Input),
                        new DataParameter("@dateTo", dateTo, DataParameter.ParamDirection.Input),
                        new DataParameter("@abrType", abrType, DataParameter.ParamDirection.Input)
                    });
                return result;
            }
        }
                
        /// <summary>
        /// Minimal absence request row, with the same shape as AbsenteeRecordSlim but mapped from
        /// the request columns.
        /// </summary>
        [TableMapping("AbsenteeRequestsSlim")]
        public class AbsenteeRequestsSlim
        {
            [XmlAttribute]
            [DataMapping("GridID")]
            [TableUniqueKey]
            public int GridId { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Id")]
            [TableUniqueKey]
            public int AbqId { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Clock_No")]
            [TableUniqueKey]
            public int ClockNumber { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Shift_Date")]
            [TableUniqueKey]
            public DateTime ShiftDate { get; set; }

            /// <summary>
            /// Compared exactly with AbsenceTypeToAbrType's code in CalculateRequested.
            /// </summary>
            [XmlAttribute]
            [DataMapping("ABQ_Type")]
            [TableUniqueKey]
            public string Type { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Code")]
            [TableUniqueKey]
            public int Code { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Days")]
            [TableUniqueKey]
            public float Days { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Period")]
            [TableUniqueKey]
            public char Period { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Flag")]
            [TableUniqueKey]
            public char Flag { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Time")]
            [TableUniqueKey]
            public int TimePaid { get; set; }

            [XmlAttribute]
            [DataMapping("ABQ_Time_Unpaid")]
            [TableUniqueKey]
            public int TimeUnpaid { get; set; }
        }

        /// <summary>
        /// Lazily created shared wrapper around the partial absence requests stored procedure.
        /// </summary>
        public sealed class AbsenteeRequestsSlimRepository
        {
            private static volatile AbsenteeRequestsSlimRepository instance;
            private static object syncRoot = new Object();

            private AbsenteeRequestsSlimRepository()
            {
            }

            public static AbsenteeRequestsSlimRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                            {
                                instance = new AbsenteeRequestsSlimRepository();
                            }
                        }
                    }

                    return instance;
                }
            }

            /// <summary>
            /// Returns the requests for one clock number, date range and type code.
            /// </summary>
            public List<AbsenteeRequestsSlim> isys_ss_get_Absentee_Requests_Partial(int clockno, DateTime dateFrom, DateTime dateTo, string abqType)
            {
                var result = DataLayer.GetDataLayer.GetListUsingStoredProcedure<AbsenteeRequestsSlim>
                    ("isys_ss_get_Absentee_Requests_Partial", new DataParameter[]
                    {
                        new DataParameter("@clockno", clockno, DataParameter.ParamDirection.Input),
                        new DataParameter("@dateFrom", dateFrom, DataParameter.ParamDirection.Input),
                        new DataParameter("@dateTo", dateTo, DataParameter.ParamDirection.Input),
                        new DataParameter("@abqType", abqType, DataParameter.ParamDirection.Input)
                    });
                return result;
            }
        }
                
        /// <summary>
        /// One entitlement row per grid ID for an employee, with an entitled and a carried column
        /// for each of the six type keys.
        /// </summary>
        [TableMapping("EmployeeEntitlementsRec")]
        public class EmployeeEntitlementsRec
        {
            /// <summary>
            /// The three flag columns are read only from the first row; 'Y' switches the group to
            /// hours-minutes.
            /// </summary>
            [XmlAttribute]
            [DataMapping("EMP_HOL_Flag")]
            [TableUniqueKey]
            public Char EMP_HOL_Flag { get; set; }

            [XmlAttribute]
            [DataMapping("EMP_SCK_Flag")]
            [TableUniqueKey]
            public Char EMP_SCK_Flag { get; set; }

            [XmlAttribute]
            [DataMapping("EMP_ABS_Flag")]
            [TableUniqueKey]
            public Char EMP_ABS_Flag { get; set; }

            /// <summary>
            /// 0 addresses the group row; 1 to 10 address grid entries.
            /// </summary>
            [XmlAttribute]
            [DataMapping("GridID")]
            [TableUniqueKey]
            public int GridID { get; set; }

            /// <summary>
            /// Float columns are converted to decimal by Convert.ToDecimal in ParseEntitlements.
            /// </summary>
            [XmlAttribute]
            [DataMapping("HOLENTITLED")]
            [TableUniqueKey]
            public float HOLENTITLED { get; set; }

            [XmlAttribute]
            [DataMapping("HOLCARRIED")]
            [TableUniqueKey]
            public float HOLCARRIED { get; set; }

            [XmlAttribute]
            [DataMapping("SKPENTITLED")]
            [TableUniqueKey]
            public float SKPENTITLED { get; set; }

            [XmlAttribute]
            [DataMapping("SKPCARRIED")]
            [TableUniqueKey]
            public float SKPCARRIED { get; set; }

            [XmlAttribute]
            [DataMapping("SKTENTITLED")]
            [TableUniqueKey]
            public float SKTENTITLED { get; set; }

            [XmlAttribute]
            [DataMapping("SKTCARRIED")]
            [TableUniqueKey]
            public float SKTCARRIED { get; set; }

            [XmlAttribute]
            [DataMapping("SKHENTITLED")]
            [TableUniqueKey]
            public float SKHENTITLED { get; set; }

            [XmlAttribute]
            [DataMapping("SKHCARRIED")]
            [TableUniqueKey]
            public float SKHCARRIED { get; set; }

            [XmlAttribute]
            [DataMapping("ABPENTITLED")]
            [TableUniqueKey]
            public float ABPENTITLED { get; set; }

            [XmlAttribute]
            [DataMapping("ABPCARRIED")]
            [TableUniqueKey]
            public float ABPCARRIED { get; set; }

            [XmlAttribute]
            [DataMapping("ABTENTITLED")]
            [TableUniqueKey]
            public float ABTENTITLED { get; set; }

            [XmlAttribute]
            [DataMapping("ABTCARRIED")]
            [TableUniqueKey]
            public float ABTCARRIED { get; set; }
        }

        /// <summary>
        /// Lazily created shared wrapper around the employee entitlements stored procedure.
        /// </summary>
        public sealed class EmployeeEntitlementsRecRepository
        {
            private static volatile EmployeeEntitlementsRecRepository instance;
            private static object syncRoot = new Object();

            private EmployeeEntitlementsRecRepository()
            {
            }

            public static EmployeeEntitlementsRecRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                            {
                                instance = new EmployeeEntitlementsRecRepository();
                            }
                        }
                    }

                    return instance;
                }
            }

            /// <summary>
            /// Returns every entitlement row for the clock number, in the order the data layer
            /// supplies them.
            /// </summary>
            public List<EmployeeEntitlementsRec> isys_ss_get_Employee_Entitlements(int clockno)
            {
                var result = DataLayer.GetDataLayer.GetListUsingStoredProcedure<EmployeeEntitlementsRec>
                    ("isys_ss_get_Employee_Entitlements", new DataParameter[]
                    {
                        new DataParameter("@clockno", clockno, DataParameter.ParamDirection.Input)
                    });
                return result;
            }
        }
        #endregion

        /// <summary>
        /// Per-group settings shared by all types in that group; Initialize creates a new one for
        /// each group on every Calculate.
        /// </summary>
        private class AbsenceTypeInfo
        {
            public AbsenceTypeInfo(AbsenceGroup group)
            {
                Group = group;
            }

            public AbsenceGroup Group { get; set; }

            /// <summary>
            /// Set from the first entitlement row. When true, records count as time and
            /// entitlements are converted to minutes.
            /// </summary>
            public bool ShowAsHoursMinutes { get; set; }

            /// <summary>
            /// Set from the year calculator for the group's year. For holidays it stops Booked from
            /// reducing Remaining.
            /// </summary>
            public bool IsRolling12Month { get; set; }
        }

        /// <summary>
        /// Groups the types into the three areas that share settings in AbsenceTypeInfo.
        /// </summary>
        public enum AbsenceGroup
        {
            Holiday,
            Sick,
            Absence
        }

        /// <summary>
        /// Member names are also used as strings: GridIds receives ToString(), and
        /// AccumulateGridValues compares against "SickPaid", so renaming a member changes that
        /// behaviour.
        /// </summary>
        public enum AbsenceType
        {
            Holiday,
            SickPaid,
            SickUnpaid ,
            SickHalfPaid ,
            AbsencePaid ,
            AbsenceUnpaid
        }
    }
}
