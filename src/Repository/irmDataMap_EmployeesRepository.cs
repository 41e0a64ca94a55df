using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton irmDataMap_EmployeesRepository class to provide the abstract data access for a irmDataMap_Employees. 
    /// The functionallity in this class, will allow you to get the list of irmDataMap_Employeess, or find a specific irmDataMap_Employees based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class irmDataMap_EmployeesRepository : IirmDataMap_EmployeesRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IirmDataMap_EmployeesRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private irmDataMap_EmployeesRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IirmDataMap_EmployeesRepository Instance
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
                            instance = new irmDataMap_EmployeesRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in another IirmDataMap_EmployeesRepository; it is not
            // locked, so set it before first use.
            set => instance = value;
        }
        #endregion

        #region General        
        public void UnmapEmployees(string company, int action)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));
            parameters.Add(new DataParameter("action", action));

            // Only employees of the given company change, and only while that company's
            // IRM_ReslinkCompanyID is 0. Otherwise no rows are updated.
            string query = "UPDATE irmDataMap_Employees " +
                            "SET irmAction = @action " +
                            "FROM Employees " +
                            "INNER JOIN irmDataMap_Employees ON Employees.EMP_ClockNumber = irmDataMap_Employees.EMP_ClockNumber " +
                            "INNER JOIN irmConfig ON Employees.EMP_CMP_Code = irmConfig.IRM_ItimeCompanyCode " +
                            "WHERE irmConfig.IRM_ReslinkCompanyID = 0 " +
                            "AND irmConfig.IRM_ItimeCompanyCode = @company";

            DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());
        }
        #endregion
    }
}
