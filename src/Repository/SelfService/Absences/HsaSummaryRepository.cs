/*
 * Builds the holiday, sick and absence balance summaries (HsaSummary) shown for an employee.
 * GetHsaSummaryRecords runs an EmployeeEntitlementCalc over the company rules and returns the
 * holiday rows tagged H, followed by one row each for SP, S, AP and A with their negative-balance
 * flags. RemoveInvalidHolidayTypes keeps only holiday rows whose description names an available
 * holiday type and moves them to the front. GetSummaryRecordsForCalendar chains these two steps
 * and then forces the SickLimit admin value into the SP and AP entitlements.
 * CombineHSAEntitlements folds all holiday rows into one totalled H row.
 */
using iTimeBusinessLayer.Business.SelfService.EmployeeEntitlements;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    /// <summary>
    /// Data manager class. Handles all database interaction required by the object.
    /// </summary>
    public sealed class HsaSummaryRepository : IHsaSummaryRepository
    {
        #region Singleton
        private static object syncRoot = new Object();
        private static volatile IHsaSummaryRepository instance;

        // Create SingleTon
        private HsaSummaryRepository() { }

        // Auto create HsaSummaryRepository object
        public static IHsaSummaryRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new HsaSummaryRepository();
                        }
                    }
                }
                return instance;
            }
            // Auto create HsaSummaryRepository object
            set
            {
                instance = value;
            }
        }
        #endregion

        public List<Business.SelfService.Absences.HsaSummary> GetHsaSummaryRecords(Business.Employees emp, DateTime reqDate)
        {
            List<Business.SelfService.Absences.HsaSummary> summaryList = new List<Business.SelfService.Absences.HsaSummary>();

            // The company's main rules are loaded fresh on every call and handed to the
            // calculation; the company code is trimmed before the lookup.
            List<Business.Admin_Company> adminRecords = Admin_CompanyRepository.Instance.GetMainRulesForCompany(emp.data.EMP_CMP_Code.Trim()).ToList();

            //While we're here, load up the absence summary list
            var entitlementCalc = new EmployeeEntitlementCalc { ShowHoursMinutesFlagInType = true };
            // A missing join date falls back to DateTime.MinValue.
            entitlementCalc.Calculate(adminRecords, emp, emp.data.EMP_Join_Date.GetValueOrDefault(), reqDate);

            // The holiday summaries can hold several rows. Each keeps its own description as
            // display text and is tagged H so that later steps can split them off.
            var holList = entitlementCalc.GetGridSummariesForDisplay(EmployeeEntitlementCalc.AbsenceType.Holiday);
            holList.ForEach(x =>
            {
                x.DisplayDescription = x.Description;
                x.TypeCode = "H";
            });
            summaryList.AddRange(holList);

            var sp = entitlementCalc.GetAccumulatedGridSummariesForDisplay(EmployeeEntitlementCalc.AbsenceType.SickPaid);
            sp.DisplayDescription = "Sick Paid";
            sp.TypeCode = "SP";
            // Negative balances are allowed only when the per-employee setting for this type code
            // is exactly "Y"; the same lookup repeats for S, AP and A.
            sp.AllowNegative = EmployeeEntitlementCheck.AllowNegatives.Instance.isys_ss_get_AbsenceNegatives(emp.data.EMP_ClockNumber, sp.TypeCode).AllowNegative == "Y";
            summaryList.Add(sp);

            var s = entitlementCalc.GetAccumulatedGridSummariesForDisplay(EmployeeEntitlementCalc.AbsenceType.SickUnpaid);
            s.DisplayDescription = "Sick Unpaid";
            s.TypeCode = "S";
            s.AllowNegative = EmployeeEntitlementCheck.AllowNegatives.Instance.isys_ss_get_AbsenceNegatives(emp.data.EMP_ClockNumber, s.TypeCode).AllowNegative == "Y";
            summaryList.Add(s);

            var ap = entitlementCalc.GetAccumulatedGridSummariesForDisplay(EmployeeEntitlementCalc.AbsenceType.AbsencePaid);
            ap.DisplayDescription = "Absence Paid";
            ap.TypeCode = "AP";
            ap.AllowNegative = EmployeeEntitlementCheck.AllowNegatives.Instance.isys_ss_get_AbsenceNegatives(emp.data.EMP_ClockNumber, ap.TypeCode).AllowNegative == "Y";
            summaryList.Add(ap);

            var a = entitlementCalc.GetAccumulatedGridSummariesForDisplay(EmployeeEntitlementCalc.AbsenceType.AbsenceUnpaid);
            a.DisplayDescription = "Absence Unpaid";
            a.TypeCode = "A";
            a.AllowNegative = EmployeeEntitlementCheck.AllowNegatives.Instance.isys_ss_get_AbsenceNegatives(emp.data.EMP_ClockNumber, a.TypeCode).AllowNegative == "Y";
            summaryList.Add(a);            

            return summaryList;
        }

        public List<Business.SelfService.Absences.HsaSummary> RemoveInvalidHolidayTypes(List<Business.SelfService.Absences.HsaSummary> summaryList, string companyCode, Business.SS_Rules holidayRule, int ruleCode)
        {
            //We need to take the data and split the HSA details into 2 list one for holiday records other for absence records
            //This is so we only remove the holiday records when holidayReqAll is disabled and holidayReqSelection rule
            List<Business.HolidayTypes> holTypesAvailable = HolidayTypesRepository.Instance.FromAbsenceBooking(companyCode,ruleCode,summaryList, holidayRule);
            List<Business.SelfService.Absences.HsaSummary> justHolidayRecords = summaryList.Where(x => x.TypeCode.Equals("H")).ToList();
            summaryList = summaryList.Where(x => !x.TypeCode.Equals("H")).ToList();

            //Now only loop through the holiday records and remove invalid records
            List<Business.SelfService.Absences.HsaSummary> validHolRecords = (from h in justHolidayRecords let valid = holTypesAvailable.FirstOrDefault(x => x.data.HLT_Name.Trim().Equals(h.Description.Trim())) where valid != null select h).ToList();
            validHolRecords.ForEach(h =>
            {
                var validHolType = holTypesAvailable.FirstOrDefault(x => x.data.HLT_Name.Trim().Equals(h.Description.Trim()));
                // Each kept row takes its AllowNegative value from the negative flag of the first
                // matching holiday type.
                if (validHolType != null) h.AllowNegative = validHolType.data.HLT_Negative.Equals('Y');
            });

            //Now all we do have to do now is re-add the list
            summaryList.InsertRange(0, validHolRecords);

            return summaryList;
        }

        public List<Business.SelfService.Absences.HsaSummary> GetSummaryRecordsForCalendar(Business.Employees emp, List<Business.Admin_Company> adminRecords, DateTime reqDate, int ruleCode, List<Business.SS_Rules> rules)
        {
            // The adminRecords argument is used only for the SickLimit override below; the
            // summaries themselves come from rules that GetHsaSummaryRecords loads itself.
            List<Business.SelfService.Absences.HsaSummary> summaryList = GetHsaSummaryRecords(emp, reqDate);

            //If there is a HolReqType rule get the value
            Business.SS_Rules holRule = rules.FirstOrDefault(x => x.RuleType.Equals("HolReqType"));
            summaryList = RemoveInvalidHolidayTypes(summaryList,emp.data.EMP_CMP_Code, holRule, ruleCode);

            var spHSA = summaryList.FirstOrDefault(x => x.TypeCode.Equals("SP"));
            var apHSA = summaryList.FirstOrDefault(x => x.TypeCode.Equals("AP"));

            //If we have an admin section for sicklimit force the value into the records
            if (adminRecords.Count > 0)
            {
                var sickLimit = adminRecords.FirstOrDefault(x => x.data.ADM_Key.Equals("SickLimit"));
                // The limit applies only if it parses as a decimal in the current culture. For
                // example, "10.5" sets both the SP and AP entitlements to 10.5, while S and A rows
                // are untouched, and an unparsable value changes nothing.
                if (sickLimit != null && sickLimit.data.ADM_Value != null && decimal.TryParse(sickLimit.data.ADM_Value, out var sickLimitDec))
                {
                    if (spHSA != null) spHSA.Entitlement = sickLimitDec;
                    if (apHSA != null) apHSA.Entitlement = sickLimitDec;
                }
            }

            return summaryList;
        }

        public List<Business.SelfService.Absences.HsaSummary> CombineHSAEntitlements(List<Business.SelfService.Absences.HsaSummary> hsa)
        {
            // A null or empty list is returned as it came in.
            if (hsa == null || hsa.Count == 0) return hsa;

            //Get all the holiday HSA records
            List<Business.SelfService.Absences.HsaSummary> holHSA = hsa.Where(x => x.TypeCode.Equals("H")).ToList();

            //If we have holiday records create the new Hsa and add our summed results
            if (holHSA.Count > 0)
            {
                var newHolHSA = new Business.SelfService.Absences.HsaSummary
                { 
                    TypeCode = "H" 
                };

                holHSA.ForEach(t =>
                {
                    // The combined row allows negatives if any holiday row does.
                    if (!newHolHSA.AllowNegative && t.AllowNegative) newHolHSA.AllowNegative = t.AllowNegative;
                    // Entitlement, remaining and requested are summed, so rows with entitlements
                    // of 20 and 5 give 25. The combined row gets no description.
                    newHolHSA.Entitlement += t.Entitlement;
                    newHolHSA.Remaining += t.Remaining;
                    newHolHSA.Requested += t.Requested;
                });

                // A new list is built without the holiday rows, and the combined row is appended
                // last, so it ends up after SP, S, AP and A; the caller's list itself is left
                // unchanged.
                hsa = hsa.Where(x => !x.TypeCode.Equals("H")).ToList();
                hsa.Add(newHolHSA);
            }

            return hsa;
        }
    }
}
