/*
 * Builds the lists of absence types an employee can choose from when booking in self service.
 * Holiday types come from one repository call that uses the balance summaries and the first rule
 * of type HolReqType. The paid and unpaid absence and sickness lists start empty and are filled by
 * walking the employee's non-holiday balance summaries. Each summary's type code picks one
 * category. The matching request rule decides whether that category is offered at all and whether
 * it is limited to self-service types. A used-up balance limits the category to types that allow a
 * negative balance.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Data.SelfService.Absences;
using System.Linq;
using iTimeBusinessLayer.IBusiness;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class AbsenceDropdownLists
    {
        public List<HolidayTypes> HolidayTypes { get; set; }
        public List<AbsencePaid> AbsencePaidTypes { get; set; }
        public List<AbsenceTypes> AbsenceUnpaidTypes { get; set; }
        public List<SickPaid> SickPaidTypes { get; set; }
        public List<SickTypes> SickUnpaidTypes { get; set; }
        public List<SubAbsencePaid> SubAbsencePaidTypes { get; set; }
        public List<SubAbsenceTypes> SubAbsenceUnpaidTypes { get; set; }
        public List<SubSickPaid> SubSickPaidTypes { get; set; }
        public List<SubSickTypes> SubSickUnpaidTypes { get; set; }

        /// <summary>
        /// Returns a new instance and does not fill the one it is called on, so callers must use
        /// the return value. employee.data, hsa and rules are read directly, so each must be
        /// non-null. Only the first rule found for each request type is used.
        /// </summary>
        public AbsenceDropdownLists GetAbsenceDropdownLists(Employees employee, int ruleCode, List<HsaSummary> hsa, List<SS_Rules> rules)
        {
            AbsenceDropdownLists dropdownLists = new AbsenceDropdownLists();

            // "Convert" holidate types to absence booking types
            dropdownLists.HolidayTypes = HolidayTypesRepository.Instance.FromAbsenceBooking(employee.data.EMP_CMP_Code, ruleCode, hsa,
                                                                                            rules.FirstOrDefault(x => x.RuleType.Equals("HolReqType")));

            // These four lists start empty. A category with no balance, no rule or no company
            // types therefore comes back as an empty list, not null.
            dropdownLists.AbsencePaidTypes = new List<AbsencePaid>();
            dropdownLists.AbsenceUnpaidTypes = new List<AbsenceTypes>();
            dropdownLists.SickPaidTypes = new List<SickPaid>();
            dropdownLists.SickUnpaidTypes = new List<SickTypes>();

            // A null rule for a category means the category is never offered, even when the
            // employee has a balance for it.
            var SckPRules = rules.FirstOrDefault(x => x.RuleType.Equals("SckPReqType"));
            var SckURules = rules.FirstOrDefault(x => x.RuleType.Equals("SckUReqType"));
            var AbsPRules = rules.FirstOrDefault(x => x.RuleType.Equals("AbsPReqType"));
            var AbsURules = rules.FirstOrDefault(x => x.RuleType.Equals("AbsUReqType"));

            // Holiday ("H") summaries are skipped because holiday types were already built in the
            // call above.
            foreach (var item in hsa.Where(x => !x.TypeCode.Equals("H")))
            {
                // process only those types with a balance greater than zero or that allow a negative balance
                if (item.Remaining > 0 || item.AllowNegative)
                {
                    // True only when the balance is used up but may go negative. For example,
                    // Remaining 0 with AllowNegative true gives true, and only negative-capable
                    // types are kept. Remaining 3 gives false, so the full list passes on.
                    var bool_AllowNegative = item.Remaining <= 0 && item.AllowNegative ? true : false;

                    if (item.TypeCode.Equals("SP"))
                    {
                        if (SckPRules != null)
                        {
                            List<SickPaid> lstSickPaid = SickPaidRepository.Instance.FromCompanyCode(employee.data.EMP_CMP_Code);

                            if (lstSickPaid != null && lstSickPaid.Count > 0)
                            {

                                // RuleValue "1" keeps only types flagged for self service
                                // (SelfService == 1). Any other value keeps every company type.
                                if (SckPRules.RuleValue.Equals("1"))
                                {
                                    lstSickPaid = lstSickPaid.Where(x => x.data.SKP_SelfService == 1).ToList();
                                }
                                if (bool_AllowNegative)
                                {
                                    // With no balance left, only types marked 'Y' for negative
                                    // balances stay. This filter can combine with the one above to
                                    // leave self-service types that also allow a negative balance.
                                    lstSickPaid = lstSickPaid.Where(x => x.data.SKP_AllowNegative == 'Y').ToList();
                                }

                                dropdownLists.SickPaidTypes.AddRange(lstSickPaid);
                            }
                        }
                    }
                    else if (item.TypeCode.Equals("S"))
                    {
                        // Same steps as the paid-sickness branch, using the unpaid-sickness rule,
                        // repository and SKT_ flags.
                        if (SckURules != null)
                        {
                            List<SickTypes> lstSickUnpaid = SickTypesRepository.Instance.FromCompanyCode(employee.data.EMP_CMP_Code);

                            if (lstSickUnpaid != null && lstSickUnpaid.Count > 0)
                            {

                                if (SckURules.RuleValue.Equals("1"))
                                {
                                    lstSickUnpaid = lstSickUnpaid.Where(x => x.data.SKT_SelfService == 1).ToList();
                                }
                                if (bool_AllowNegative)
                                {
                                    lstSickUnpaid = lstSickUnpaid.Where(x => x.data.SKT_AllowNegative == 'Y').ToList();
                                }

                                dropdownLists.SickUnpaidTypes.AddRange(lstSickUnpaid);
                            }
                        }
                    }
                    else if (item.TypeCode.Equals("AP"))
                    {
                        // Same steps using the paid-absence rule, repository and ABP_ flags.
                        if (AbsPRules != null)
                        {
                            List<AbsencePaid> lstAbsencePaid = AbsencePaidRepository.Instance.FromCompanyCode(employee.data.EMP_CMP_Code);

                            if (lstAbsencePaid != null && lstAbsencePaid.Count > 0)
                            {

                                if (AbsPRules.RuleValue.Equals("1"))
                                {
                                    lstAbsencePaid = lstAbsencePaid.Where(x => x.data.ABP_SelfService == 1).ToList();
                                }
                                if (bool_AllowNegative)
                                {
                                    lstAbsencePaid = lstAbsencePaid.Where(x => x.data.ABP_AllowNegative == 'Y').ToList();
                                }

                                dropdownLists.AbsencePaidTypes.AddRange(lstAbsencePaid);
                            }
                        }
                    }
                    else if (item.TypeCode.Equals("A"))
                    {
                        // Same steps using the unpaid-absence rule, repository and ABT_ flags.
                        if (AbsURules != null)
                        {
                            List<AbsenceTypes> lstAbsenceUnpaid = AbsenceTypesRepository.Instance.FromCompanyCode(employee.data.EMP_CMP_Code);

                            if (lstAbsenceUnpaid != null && lstAbsenceUnpaid.Count > 0)
                            {

                                if (AbsURules.RuleValue.Equals("1"))
                                {
                                    lstAbsenceUnpaid = lstAbsenceUnpaid.Where(x => x.data.ABT_SelfService == 1).ToList();
                                }
                                if (bool_AllowNegative)
                                {
                                    lstAbsenceUnpaid = lstAbsenceUnpaid.Where(x => x.data.ABT_AllowNegative == 'Y').ToList();
                                }

                                dropdownLists.AbsenceUnpaidTypes.AddRange(lstAbsenceUnpaid);
                            }
                        }
                    }
                }
            }

            return dropdownLists;
        }
    }
}
