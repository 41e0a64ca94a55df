using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for the supersession links between sub trainings; the setter lets
    /// callers replace the instance.
    /// </summary>
    public sealed class Link_STR_SupersessionRepository : ILink_STR_SupersessionRepository
    {
        private static volatile ILink_STR_SupersessionRepository instance;
        private static object syncRoot = new object();

        private Link_STR_SupersessionRepository() { }

        public static ILink_STR_SupersessionRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_STR_SupersessionRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Removes every code that the sub training parentcode supersedes.
        /// </summary>
        public void DeleteAllSupersessionsForCode(int parentcode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("parentcode", parentcode));

            string whereClause = "WHERE LST_STR_Code = @parentcode";
            DataLayer.GetDataLayer.DeleteObject<Link_STR_SupersessionDTO>(null, null, null, whereClause, null, parameters.ToArray());
        }

        /// <summary>
        /// Removes the links in which the sub training code is the one superseded, whatever sub
        /// training supersedes it.
        /// </summary>
        public void DeleteAllLinkedSupersessionsForCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            string whereClause = "WHERE LST_Supersede_Code = @code";
            DataLayer.GetDataLayer.DeleteObject<Link_STR_SupersessionDTO>(null, null, null, whereClause, null, parameters.ToArray());
        }
    }
}
