using System;
namespace iTimeBusinessLayer
{
    using System.Collections.Generic;
    using System.Linq;
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using System.Web;
    using static welrobex.Common.Data.DataLayer;

    namespace Repository
    {

        // Sealed MEANS CANNOT INHERIT FROM IT. 
        public sealed class Site_GroupsRepository : ISite_GroupsRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISite_GroupsRepository instance;
            /// <summary>
            /// Lock object for the first creation of the instance; it is never used for anything
            /// else.
            /// </summary>
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// Private, so callers get the shared object through Instance rather than building
            /// their own.
            /// </summary>
            Site_GroupsRepository()
            {

            }
            #endregion

            #region METHODS

            /// <summary>
            /// Checks null twice: the outer test skips the lock once an instance exists, and the
            /// inner test stops two threads that both passed the outer test from each creating one.
            /// </summary>
            public static ISite_GroupsRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new Site_GroupsRepository();
                        }
                    }
                    return instance;
                }
                // Replaces the shared instance for every caller, including with null, which makes
                // the next get build a fresh repository.
                set
                {
                    instance = value;
                }
            }

            public bool CheckSite_GroupsCodeExists(string code)
            {
                Site_Groups site_groups = new Site_Groups(code);
                return site_groups.HasData();
            }

            /// <summary>
            /// True when a different group already uses this description, so a record being edited
            /// does not clash with its own name; a null code compares as unknown in SQL and matches
            /// nothing.
            /// </summary>
            public bool CheckSite_GroupsNameExists(string code, string name)
            {
                List<DataParameter> searchArgs = new List<DataParameter>();
                searchArgs.Add(new DataParameter("code", code));
                searchArgs.Add(new DataParameter("name", name));

                string whereClause = "WHERE SGR_Code <> @code AND " +
                    "SGR_Description = @name";

                if (GetDataLayer.GetCount<Site_GroupsDTO>(null, whereClause, null, searchArgs.ToArray()) > 0)
                {
                    return true;
                }
                
                return false;
            }

            /// <summary>
            /// Sorted by description so lists show groups alphabetically.
            /// </summary>
            public List<Site_Groups> GetListAllSite_Groups()
            {
                string orderClause = "ORDER BY SGR_Description ASC";

                var list = GetDataLayer.GetObjectList<Site_GroupsDTO>(null, null, orderClause, null);

                return (List<Site_Groups>)list.Wrap();
            }

            #endregion
        }
    }
}
