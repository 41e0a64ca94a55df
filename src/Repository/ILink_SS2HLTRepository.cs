/*
 * Declares a Link_SS2HLT repository keyed by int rule set: add a list of int holidays to a rule
 * set, delete a rule set's links, or list them.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_SS2HLTRepository
    {
        void AddHolidays(int ruleSet, List<int> holidays);
        void DeleteByRuleSet(int ruleSet);
        List<Business.Link_SS2HLT> GetListForRuleSet(int ruleSet);
    }
}
