/*
 * Keeps the set of holiday codes linked to a rule set, stored as Link_SS2HLT rows keyed by
 * LS2HLT_SSR_Id. Callers reach one shared repository through Instance. GetListForRuleSet reads the
 * links for a rule set. AddHolidays replaces the whole set: it calls DeleteByRuleSet and then
 * saves one new link row per holiday code.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Link_SS2HLTRepository : ILink_SS2HLTRepository
    {
        /// <summary>
        /// Volatile, so a thread that skips the lock in the getter still sees a fully built
        /// instance published by another thread.
        /// </summary>
        private static volatile ILink_SS2HLTRepository instance;
        private static object syncRoot = new Object();

        private Link_SS2HLTRepository() { }

        public static ILink_SS2HLTRepository Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_SS2HLTRepository();
                    }
                }

                return instance;
            }

            // Any implementation of the interface can replace the shared one, and assigning null
            // makes the next read build a fresh repository.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Gets the list for rule.
        /// </summary>
        /// <param name="ruleSet">The rule set.</param>
        /// <returns></returns>
        public List<Link_SS2HLT> GetListForRuleSet(int ruleSet)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("ruleSet", ruleSet));

            String whereClause = "WHERE LS2HLT_SSR_Id = @ruleSet";

            // Function to return List<Link_SS2HLT> by encapsulating Link_SS2HLTDTO
            Func<List<Link_SS2HLTDTO>, List<Link_SS2HLT>> wrap =
                obj => obj.Wrap(Link_SS2HLTDTO => new Link_SS2HLT(Link_SS2HLTDTO));

            return wrap(DataLayer.GetDataLayer.GetObjectList<Link_SS2HLTDTO>(null, null, whereClause, null, parameters.ToArray()));
        }

        /// <summary>
        /// Adds the holidays.
        /// </summary>
        /// <param name="ruleSet">The rule set.</param>
        /// <param name="holidays">The holidays.</param>
        public void AddHolidays(int ruleSet, List<int> holidays)
        {
            // Clearing first makes this a replacement rather than an append. Holidays 3 and 7 sent
            // over stored 3 and 5 leave exactly 3 and 7, and an empty list leaves the rule set
            // with no links. Each entry, repeats included, is saved as its own row.
            this.DeleteByRuleSet(ruleSet);

            foreach(int key in holidays)
            {
                Link_SS2HLT m__ = new Link_SS2HLT();
                m__.data.LS2HLT_SSR_Id = ruleSet;
                m__.data.LS2HLT_HLT_Code = key;
                m__.data.Save();
            }
        }

        /// <summary>
        /// Deletes all links by rule set.
        /// </summary>
        /// <param name="ruleSet">The rule set.</param>
        public void DeleteByRuleSet(int ruleSet)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("ruleSet", ruleSet));

            String whereClause = "WHERE LS2HLT_SSR_Id = @ruleSet";
            DataLayer.GetDataLayer.DeleteObject<Link_SS2HLTDTO>(null, null, null, whereClause, null, parameters.ToArray());
        }
    }
}
