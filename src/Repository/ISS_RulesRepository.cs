/*
 * Declares SS_Rules storage and evaluation: adding and deleting by rule set id, reading rule
 * lists, and picking a rule from a list by type. It also checks bookings and an HsaSummary against
 * a rule list the caller supplies.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Absences;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISS_RulesRepository
    {
        /// <summary>
        /// The rules arrive as a string-to-string dictionary rather than as SS_Rules objects.
        /// </summary>
        void AddRules(int ruleSet, Dictionary<string, string> rules);

        void DeleteByRuleSet(int ruleSet);

        List<SS_Rules> GetListSS_RulesForRuleSet(int ruleSet);

        /// <summary>
        /// Works on a list the caller passes in, and returns the nested SS_Rules.MaxLength type.
        /// </summary>
        SS_Rules.MaxLength GetMaximumLength(AbsenceBooking.AType type, List<SS_Rules> rules);

        List<SS_Rules> GetRuleset(int code);

        SS_Rules GetSS_Rules(List<SS_Rules> ruleset, string ruleType);

        /// <summary>
        /// Takes both SS_Rules and Admin_Company lists with the bookings, and returns an
        /// AbsenceBooking list.
        /// </summary>
        List<AbsenceBooking> ValidateBookings(List<SS_Rules> rules, List<Admin_Company> oldRules, List<AbsenceBooking> bookings, int ruleCode, int clockNo);

        bool CheckHSAAgainstRuleSet(List<SS_Rules> rules, List<HolidayTypes> holidayTypes, HsaSummary hsa);

        bool Exists(int ruleSetId, string flag);
    }
}
