using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Self-service rule sets.
    /// </summary>
    public interface ISS_RuleSetRepository
    {
        bool CheckSS_RuleSetNameExists(int id, string name);

        /// <summary>
        /// Duplicates the RuleSet with the new name. Duplicates all of the children.
        /// </summary>
        /// <param name="code">The record Id to duplicate</param>
        /// <param name="newName">The name new</param>
        /// <returns>the duplicated record</returns>
        int DuplicateSS_RuleSetWithChildren(int code, string newName);

        /// <summary>
        /// Returns all rule sets.
        /// </summary>
        List<SS_RuleSet> GetListSSRuleset();
    }
}
