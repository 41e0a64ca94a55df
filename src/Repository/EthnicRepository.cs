/*
 * Reads ethnicity values: a duplicate-description check, the full list sorted by description, and
 * the values linked to any of several companies. The company query is written as complete SQL and
 * run through GetObjectListFromSQL, while the others use DataLayer's WHERE-fragment methods with
 * named parameters. The single instance is reached through Instance, created lazily under a lock.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class EthnicRepository : IEthnicRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        private static volatile IEthnicRepository instance;
        private EthnicRepository() { }

        public static IEthnicRepository Instance { 
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EthnicRepository();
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
        public bool CheckEthnicNameExists(int id, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // The row with the given id is excluded, so renaming a value to its current
            // description is not reported as a clash.
            string whereSql = "WHERE ETH_Id <> @id AND ETH_Description = @name";
            if (DataLayer.GetDataLayer.GetCount<EthnicDTO>(null, whereSql, null, dataParameters.ToArray()) != 0) return true;
            return false;
        }

        /// <include file="../Documentation/docRepository.xml" path="doc/GetListAllEthnicForCompanyList/*"/>
        public List<Ethnic> GetListAllEthnicForCompaniesList(List<string> companies)
        {
            // The company codes become an IN list inside the SQL text through GeneralHelper; no
            // parameters are sent with the query.
            var companyCodes = GeneralHelper.GetSQLStringInListFromList(companies, true);
            // Using EXISTS rather than a join returns each value once: if two listed companies
            // both link ETH_Id 3, row 3 still appears a single time. The result is sorted by
            // ETH_Id, unlike GetListAllEthnic.
            var sql = "SELECT * FROM [Ethnic] WHERE EXISTS (SELECT LC2ETH_ETH_Code FROM Link_CMP2ETH WHERE LC2ETH_CMP_Code IN (" + companyCodes + ") AND LC2ETH_ETH_Code = [Ethnic].ETH_Id) ORDER BY ETH_Id ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<EthnicDTO>(null, sql, null).Wrap();
        }

        /// <include file="../Documentation/docRepository.xml" path="doc/GetListAllEthnic/*"/>
        public List<Ethnic> GetListAllEthnic()
        {
            string whereSql = "ORDER BY ETH_Description ASC";
            // The full list is sorted by description rather than id and sent with an empty
            // parameter array.
            return DataLayer.GetDataLayer.GetObjectList<EthnicDTO>(null, null, whereSql, null, new DataParameter[] { }).Wrap();
        }
        #endregion
    }
}
