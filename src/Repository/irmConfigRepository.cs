using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton irmConfigRepository class to provide the abstract data access for a irmConfig. 
    /// The functionallity in this class, will allow you to get the list of irmConfigs, or find a specific irmConfig based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class irmConfigRepository : IirmConfigRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IirmConfigRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private irmConfigRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IirmConfigRepository Instance
        {
            get
            {
                // The unlocked check skips taking the lock once the instance exists; the volatile
                // field keeps a half-built instance from being seen.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                            instance = new irmConfigRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another IirmConfigRepository; it is not locked, so
            // set it before first use.
            set => instance = value;
        }
        #endregion

        #region General  
        public List<irmConfig> GetListAll()
        {
            return (List<irmConfig>)DataLayer.GetDataLayer.GetObjectList<irmConfigDTO>(null, null, null, null).Wrap();
        }

        public void irmConfigBatchAddEditDelete(List<KeyValuePair<string, string>> list)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            string query = "";

            int count = 0;
            foreach (KeyValuePair<string, string> kvp in list)
            {
                count++;
                // Numbered names keep each pair apart, for example key1 and value1, then key2 and
                // value2.
                parameters.Add(new DataParameter("key" + count.ToString(), kvp.Key));
                parameters.Add(new DataParameter("value" + count.ToString(), kvp.Value));

                // Each key is deleted and then inserted again, so the batch works as an upsert.
                // The new rows have an empty company code and a company id of 0.
                query += "DELETE FROM irmConfig WHERE IRM_Key = @key" + count.ToString() + ";";
                query += "INSERT INTO irmConfig (IRM_Key, IRM_Value, IRM_ItimeCompanyCode, IRM_ReslinkCompanyID) VALUES (@key" + count.ToString() + ", @value" + count.ToString() + ", '', 0);";
            }

            // An empty list sends no query.
            if (query != "")
            {
                DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());    
            }
        }


        public List<irmConfig> GetListForCompany(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            string criteria = "WHERE IRM_ItimeCompanyCode = @company";

            return (List<irmConfig>)DataLayer.GetDataLayer.GetObjectList<irmConfigDTO>(null, null, criteria, null, parameters.ToArray()).Wrap();
        }

        public void UpdateCompanyIdForCompany(string company, int companyId)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));
            parameters.Add(new DataParameter("companyId", companyId));
            parameters.Add(new DataParameter("key", "ReslinkCompanyID"));

            List<irmConfig> list = GetListForCompany(company);
            
            // Existing rows for the company are updated. With none, one row is inserted under the
            // key ReslinkCompanyID.
            if (list != null && list.Count > 0)
            {
                string query = "UPDATE irmConfig SET IRM_ReslinkCompanyID = @companyId WHERE IRM_ItimeCompanyCode = @company";

                DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());

                // Remove company employees if evolution has been deselect as the reslink company to remove these employees
                if (companyId == 0)
                {
                    // Setting the company id to 0 also marks the company's mapped employees with
                    // action 1. This runs after the update, because UnmapEmployees selects rows
                    // whose IRM_ReslinkCompanyID is 0.
                    irmDataMap_EmployeesRepository.Instance.UnmapEmployees(company, 1); // evo
                }
            }
            else
            {
                string query = "INSERT INTO irmConfig (IRM_ItimeCompanyCode, IRM_ReslinkCompanyID, IRM_Key) VALUES (@company, @companyId, @key)";

                DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
            }
        }
        #endregion
    }
}
