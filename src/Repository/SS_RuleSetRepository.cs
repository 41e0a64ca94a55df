using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository.SelfService;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SS_RuleSetRepository : ISS_RuleSetRepository
    {
        private static object syncRoot = new Object();
        private static volatile ISS_RuleSetRepository instance;

        private SS_RuleSetRepository() { }
        public static ISS_RuleSetRepository Instance
        {
            get
            {
                if (instance == null) // this null check saves the .NET memory barrier grabbing the syncRoot lock!
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SS_RuleSetRepository();
                        }
                    } // lock is released **after** the singleton instance has been written back to memory - this ensures the singleton is only ever set by 1 thread
                }
                return instance;
            }
            set { instance = value; } //For unit testing
        }

        /// <summary>
        /// Returns true when another rule set already uses the name; the given id is left out so a
        /// rule set can keep its own name on save. Passing -1 checks against all rule sets.
        /// </summary>
        public bool CheckSS_RuleSetNameExists(int id, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("name", name));

            const string criteria = "WHERE SSR_Id <> @id AND SSR_Name = @name";

            if (DataLayer.GetDataLayer.GetCount<SS_RuleSetDTO>(null, criteria, null, parameters.ToArray()) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The new name is checked first, assuming RaiseException throws, so no copy is written
        /// when the name is empty or already taken.
        /// </summary>
        public int DuplicateSS_RuleSetWithChildren(int code, string newName)
        {
            //Check if we have a valid name
            if ((newName == "") || (newName == null))
            {
                LanguageHelper.RaiseException("Field is mandatory", "");
            }
            else if (CheckSS_RuleSetNameExists(-1, newName))
            {
                LanguageHelper.RaiseException("Value already exists", "");
            }


            SS_RuleSetDTO data = DataLayer.GetDataLayer.GetObject<SS_RuleSetDTO>(code);
            // With the id set to 0, Save writes a new row; SSR_Id must be read after Save, because
            // the children are linked through it.
            data.SSR_Id = 0;
            data.SSR_Name = newName;
            data.Save();

            foreach (SS_Rules child in SS_RulesRepository.Instance.GetListSS_RulesForRuleSet(code))
            {
                // Each rule gets id 0 so it is stored as a new row under the copy, while the rules
                // of the source set stay unchanged.
                child.data.SRS_Id = 0;
                child.data.SRS_SSR_Id = data.SSR_Id;
                child.data.Save();
            }

            foreach (SS_ExceptionPeriods child in SS_ExceptionPeriodsRepository.Instance.GetListAllSS_ExceptionPeriodsForRuleSet(code))
            {
                child.data.SSE_Id = 0;
                child.data.SSE_SSR_Id = data.SSR_Id;
                child.SaveRecord();
            }

            // Links keep their own key and have only the rule set id changed before Save; whether
            // that adds a link or moves the existing one depends on how Save treats the key.
            foreach (Link_SS2HLT child in Link_SS2HLTRepository.Instance.GetListForRuleSet(code))
            {
                child.data.LS2HLT_SSR_Id = data.SSR_Id;
                child.data.Save();
            }

            return data.SSR_Id;
        }

        public List<SS_RuleSet> GetListSSRuleset()
        {
            const string criteria = "ORDER BY SSR_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<SS_RuleSetDTO>(null, null, criteria).Wrap();
        }
    }
}
