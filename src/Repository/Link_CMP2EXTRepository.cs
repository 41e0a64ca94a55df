/*
 * Reads and updates Link_CMP2EXT rows, which pair a company code with an EXT code and carry
 * per-pair flags, through one shared instance. UpdateFlags rewrites the four flag columns of a
 * single company/code row. GetListAllForCompany lists a company's rows, and
 * DeleteTidyNonLiveCompanies removes rows whose company lies outside a supplied SQL set.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{

    public sealed class Link_CMP2EXTRepository : ILink_CMP2EXTRepository
    {

        /// <summary>
        /// Volatile so the getter's unlocked check observes an instance created under the lock by
        /// another thread.
        /// </summary>
        private static volatile ILink_CMP2EXTRepository instance;
        private static object syncRoot = new object();

        #region Constructor
        private Link_CMP2EXTRepository() { }
        #endregion

        #region Instance
        /// <summary>
        /// Gets the singleton repository instance.
        /// </summary>
        public static ILink_CMP2EXTRepository Instance
        {
            get
            {
                // The inner check under syncRoot stops two threads that both saw null from
                // creating separate instances.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_CMP2EXTRepository();
                    }
                }
                return instance;
            }
            // Lets callers install any ILink_CMP2EXTRepository for everyone, or null to force lazy
            // re-creation.
            set
            {
                instance = value;
            }
        }
        #endregion

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The SQL set is inserted into NOT IN as unparameterised text, so it must be a valid
            // subquery or list.
            string query = "WHERE LC2EXT_CMP_Code NOT IN (" + liveCompaniesSql + ")";
            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<iTimeBusinessLayer.Data.Link_CMP2EXTDTO>(null, null, null, query, null);
        }

        public List<Link_CMP2EXT> GetListAllForCompany(string company)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            // Ordered by EXT code ascending, then wrapped into Link_CMP2EXT objects.
            string query = "WHERE LC2EXT_CMP_Code = @company ORDER BY LC2EXT_EXT_Code ASC";
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<iTimeBusinessLayer.Data.Link_CMP2EXTDTO>(null, null, query, null, parameters.ToArray()).Wrap();
        }

        public void UpdateFlags(string company, string code, bool raise, bool critical, bool ami, bool email)
        {
            var parameters = new List<welrobex.Common.Data.DataParameter>();
            parameters.Add(new welrobex.Common.Data.DataParameter("company", company));
            parameters.Add(new welrobex.Common.Data.DataParameter("code", code));
            // The three flags are stored as the char 'Y' when set and '\0' when clear, whereas
            // email is stored as the int 1 or 0.
            parameters.Add(new welrobex.Common.Data.DataParameter("raise", raise ? 'Y' : '\0'));
            parameters.Add(new welrobex.Common.Data.DataParameter("critical", critical ? 'Y' : '\0'));
            parameters.Add(new welrobex.Common.Data.DataParameter("ami", ami ? 'Y' : '\0'));
            parameters.Add(new welrobex.Common.Data.DataParameter("email", email ? 1 : 0));
            // The WHERE matches one company/code pair. If no such row exists, the UPDATE changes
            // nothing and no row is created.
            string query = "UPDATE Link_CMP2EXT SET LC2EXT_EXT_Raise = @raise,LC2EXT_EXT_Critical = @critical,LC2EXT_Ami_Untick = @ami,LC2EXT_EmailType = @email "
                + "WHERE LC2EXT_CMP_Code = @company AND LC2EXT_EXT_Code = @code";
            welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
        }

    }

}
