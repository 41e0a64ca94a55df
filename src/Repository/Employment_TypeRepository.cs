/*
 * Serves employment types: a duplicate-description check run against every row except one, and the
 * full list sorted by EMT_Description. Queries pass through DataLayer with named parameters. The
 * single instance comes from Instance, which creates it lazily under a lock and lets its setter
 * replace it.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Employment_TypeRepository : IEmployment_TypeRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        private static volatile IEmployment_TypeRepository instance;
        private Employment_TypeRepository() { }

        public static IEmployment_TypeRepository Instance { 
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (instance == null)
                        {
                            // The instance is created inside the lock only after the second null
                            // test confirms no other thread got there first.
                            instance = new Employment_TypeRepository();
                        }
                    }
                }

                return instance;
            }
            set 
            {
                instance = value;
            }
        }
        #endregion

        #region Queries
        /// <include file="../Documentation/docRepository.xml" path="doc/CheckEmployment_TypeNameExists/*"/>
        public bool CheckEmployment_TypeNameExists(int id, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // EMT_Id <> @id leaves out the row being edited, so the record's own description is
            // not counted as a clash; true means another row already uses the name.
            string whereSql = "WHERE EMT_Id <> @id AND EMT_Description = @name";
            if (DataLayer.GetDataLayer.GetCount<Employment_TypeDTO>(null, whereSql, null, dataParameters.ToArray()) != 0) return true;
            return false;
        }

        /// <include file="../Documentation/docRepository.xml" path="doc/GetListAllEmployment_Type/*"/>
        public List<Employment_Type> GetListAllEmployment_Type()
        {
            string whereSql = "ORDER BY EMT_Description ASC";
            // There is no filter here, only ordering, so an empty parameter array is passed.
            return DataLayer.GetDataLayer.GetObjectList<Employment_TypeDTO>(null, null, whereSql, null, new DataParameter[] { }).Wrap();
        }
        #endregion
    }
}
