/*
 * Reads the employee records used for a self-service session by building WHERE clauses with named
 * parameters for the generic data layer. Single lookups go through GetObject and lists through
 * GetObjectList, with each result wrapped into MainSessionEmployee objects. The repository itself
 * is a lazily created, replaceable shared instance.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    /// <summary>
    /// Data manager class. Handles all database interaction required by the object.
    /// </summary>
    public sealed class MainSessionEmployeeRepository : IMainSessionEmployeeRepository
    {
        #region Singleton

        private static object syncRoot = new Object();
        private static volatile IMainSessionEmployeeRepository instance;

        // Create SingleTon
        private MainSessionEmployeeRepository() { }

        // Auto create MainSessionEmployeeRepository object
        public static IMainSessionEmployeeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new MainSessionEmployeeRepository();
                        }
                    }
                }
                return instance;
            }
            // Auto create MainSessionEmployeeRepository object
            set
            {
                instance = value;
            }
        }
        #endregion

        #region Retrieve

        public MainSessionEmployee FromSelfServiceIdentifier(string identifier)
        {
            // A blank or whitespace identifier returns null without querying.
            if (string.IsNullOrWhiteSpace(identifier)) return null;

            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("identifier", identifier));
            parameters.Add(new DataParameter("isValid", 'Y'));
            // Only current self-service employees match: the left date must be absent or later
            // than one day before now. So at 14:00 on the 10th, a left date of the 10th at
            // midnight still matches, but the 9th at midnight does not.
            return DataLayer.GetDataLayer.GetObject<MainSessionEmployeeDTO>(null, null, null, "WHERE EMP_SS_DirectoryIdentifier = @identifier AND EMP_SS_Employee = @isValid AND (EMP_Left_Date IS NULL OR EMP_Left_Date > DateAdd(dd,-1,GetDate()))", null, parameters.ToArray()).Wrap();
        }

        public MainSessionEmployee FromClockNumberForSelfService(int clockNumber)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNumber));
            parameters.Add(new DataParameter("isSelfService", 'Y'));
            // No left-date filter applies here, so employees who have left are still found by
            // clock number.
            return DataLayer.GetDataLayer.GetObject<MainSessionEmployeeDTO>(null, null, null, "WHERE EMP_ClockNumber = @clockNo AND EMP_SS_Employee = @isSelfService", null, parameters.ToArray()).Wrap();
        }

         public List<MainSessionEmployee> SelfServiceEmployees()
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("synced", 'N'));
            // Picks employees with a non-empty email whose self-service sync flag is 'N'.
            return DataLayer.GetDataLayer.GetObjectList<MainSessionEmployeeDTO>(null, null, "WHERE EMP_Email IS NOT NULL AND EMP_Email <> '' AND EMP_SS_Synced = @synced", null, parameters.ToArray()).Wrap();
        }

        public List<MainSessionEmployee> All()
        {
            // There is no filter, so every employee row is loaded.
            return DataLayer.GetDataLayer.GetObjectList<MainSessionEmployeeDTO>().Wrap();
        }
              

        #endregion
    }
}
