/*
 * Queries allergy lists through DataLayer.GetDataLayer and wraps the DTO results as AllergyList
 * objects, behind a replaceable shared instance. It can check for a duplicate list name, return
 * the lists linked to a company, or return every list sorted by name.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// An AllergyList repository
    /// </summary>
    /// 
    public sealed class AllergyListRepository : IAllergyListRepository
    {
        #region Private Constructors and Variables

        private static volatile IAllergyListRepository instance;
        private static object syncRoot = new Object();

        private AllergyListRepository()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the repository instance.
        /// </summary>
        /// <returns>IAllergyListRepository</returns>
        public static IAllergyListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AllergyListRepository();
                    }
                }

                return instance;
            }
            // Replacing the instance, for example with another IAllergyListRepository, changes
            // what every later Instance read returns.
            set
            {
                instance = value;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Checks if Allergy List Name Exists.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <returns>bool, true or False</returns>
        public bool CheckAllergyListNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
       
            // Leaves out the row whose AGL_Code equals code, so an edited list is not counted
            // against its own name; passing a code no list uses checks the name against every row.
            string where = "WHERE AGL_Code <> @code AND AGL_Name = @name";

            if (DataLayer.GetDataLayer.GetCount<AllergyListDTO>(customSQLString: where, parameters: parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the allergy lists linked to a company.
        /// </summary>
        /// <param name="code"></param>
        /// <returns>List&lt;AllergyList&gt;</returns>
        public List<AllergyList> GetListAllergyListForCompany(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            
            List<JoinParameters> joins = new List<JoinParameters>();
            // Links the allergy list table to Link_CMP2AGL on AGL_Code, so the company code on the
            // link can filter the lists.
            joins.Add(new JoinParameters("Allergy List", "AGL_Code", "Link_CMP2AGL", "LC2AGL_AGL_Code", JoinParameters.JoinType.LeftJoin));

            // The ORDER BY is appended to the where text, so sorting by AGL_Name travels through
            // the same argument as the filter.
            string where = "WHERE LC2AGL_CMP_Code = @code ORDER BY AGL_Name";

            return DataLayer.GetDataLayer.GetObjectListJoin<AllergyListDTO>(null, null, where, joins, null, parameters.ToArray()).Wrap() as List<AllergyList>;
        }

        /// <summary>
        /// Gets the List all allergy list.
        /// </summary>
        /// <returns>List&lt;AllergyList&gt;</returns>
        public List<AllergyList> GetListAllAllergyList()
        {
            // With no filter, only the ORDER BY text is passed in the where argument, so every
            // list comes back sorted by name.
            string query = "ORDER BY AGL_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<AllergyListDTO>(null, null, query).Wrap() as List<AllergyList>;
        }
        #endregion

    }
}
