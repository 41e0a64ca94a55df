/*
 * Looks up skills: checks whether a name is already used under another code, lists the skills
 * linked to one company through Link_CMP2SKL, and lists all skills by name. Queries run through
 * GetDataLayer with named parameters, and Wrap turns the DTO rows into Skills objects. Instance
 * builds one shared object the first time it is read, with double-checked locking, and its setter
 * can replace it with another ISkillsRepository.
 */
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
        public sealed class SkillsRepository : ISkillsRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISkillsRepository instance;
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// Private by default, so objects are created only through Instance.
            /// </summary>
            SkillsRepository()
            {

            }
            #endregion

            #region METHODS

            public static ISkillsRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new SkillsRepository();
                        }
                    }
                    return instance;
                }
                set
                {
                    instance = value;
                }
            }

            /// <summary>
            /// Returns true when any skill with a different code already has the name. For example,
            /// code 4 with name Welding counts only rows where SKL_Code is not 4.
            /// </summary>
            public bool CheckSkillsNameExists(int code, string name)
            {
                List<DataParameter> searchArgs = new List<DataParameter>();
                searchArgs.Add(new DataParameter("code", code));
                searchArgs.Add(new DataParameter("name", name));

                string whereClause = "WHERE SKL_Code <> @code AND " +
                    "SKL_Name = @name";

                if (GetDataLayer.GetCount<SkillsDTO>(null, whereClause, null, searchArgs.ToArray()) > 0)
                {
                    return true;
                }

                return false;
            }

            public List<Skills> GetListSkillsForCompany(string code)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("code", code));

                List<JoinParameters> joinList = new List<JoinParameters>();
                // The inner join from Skills to the link table returns only skills linked to some
                // company. The company filter is then applied to LC2SKL_CMP_Code on the link side.
                joinList.Add(new JoinParameters(
                        "Skills",
                        "SKL_Code",
                        "Link_CMP2SKL",
                        "LC2SKL_SKL_Code",
                        JoinParameters.JoinType.InnerJoin));

                // The ORDER BY sits in the where string because no separate order clause is
                // passed.
                string whereClause = "WHERE LC2SKL_CMP_Code = @code ORDER BY SKL_Name";
                var list = GetDataLayer.GetObjectListJoin<SkillsDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

                return (List<Skills>)list.Wrap();
            }

            public List<Skills> GetListAllSkills()
            {
                string orderClause = "ORDER BY SKL_Name ASC";

                var list = GetDataLayer.GetObjectList<SkillsDTO>(null, null, orderClause, null);

                return (List<Skills>)list.Wrap();
            }

            #endregion
        }
    }
}
