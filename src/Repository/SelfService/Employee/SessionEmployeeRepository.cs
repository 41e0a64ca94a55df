/*
 * Holds one shared repository that finds self-service employees in the employee table by directory
 * identifier, by clock number, by email sync state, or with no filter. Each lookup builds a WHERE
 * clause with named parameters and passes it to the data layer, whose DTO result is wrapped and
 * cast to the business type. Instance is created lazily under a lock and can be replaced through
 * its setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Data.SelfService.Employee;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public sealed class SessionEmployeeRepository : ISessionEmployeeRepository
    {


        private static object syncRoot = new Object();
        private static volatile ISessionEmployeeRepository instance;


        private SessionEmployeeRepository()
        {
        }

        public static ISessionEmployeeRepository Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SessionEmployeeRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }


        /// <summary>
        ///     Finds the current self service employee with the given directory identifier
        /// </summary>
        /// <param name="identifier"> Directory identifier</param>
        public SessionEmployee FromSelfServiceIdentifier(string identifier)
        {
            // A null, empty or blank identifier returns null without touching the database.
            if (String.IsNullOrWhiteSpace(identifier))
                return null;

            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("identifier", identifier, DataParameter.ParamDirection.Input));
            parms.Add(new DataParameter("isValid", 'Y', DataParameter.ParamDirection.Input));

            // Leavers drop out one day after their left date, because DateAdd subtracts a day from
            // the current time. At 10:00 on the 5th, a left date of midnight on the 5th passes,
            // but midnight on the 4th does not.
            return (SessionEmployee)DataLayer.GetDataLayer.GetObject<SessionEmployeeDTO>(customSQLString:
                "WHERE EMP_SS_DirectoryIdentifier = @identifier AND EMP_SS_Employee = @isValid AND (EMP_Left_Date IS NULL OR EMP_Left_Date > DateAdd(dd,-1,GetDate()))",
                parameters: parms.ToArray()).Wrap();

        }

        /// <summary>
        /// Unlike the identifier lookup, this applies no left-date filter, so employees who have
        /// left are still returned while their self-service flag is 'Y'.
        /// </summary>
        public SessionEmployee FromClockNumberForSelfService(int clockNumber)
        {

            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("clockNo", clockNumber, DataParameter.ParamDirection.Input));
            parms.Add(new DataParameter("isSelfService", 'Y', DataParameter.ParamDirection.Input));

            return (SessionEmployee)DataLayer.GetDataLayer.GetObject<SessionEmployeeDTO>(customSQLString:
                "WHERE EMP_ClockNumber = @clockNo AND EMP_SS_Employee = @isSelfService",
                parameters: parms.ToArray()).Wrap();

        }


        public List<SessionEmployee> SelfServiceEmployees()
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("synced", 'N', DataParameter.ParamDirection.Input));
           // Null and empty emails are both excluded, and only rows whose synced flag is 'N' are
           // returned.
           return (List<SessionEmployee>)DataLayer.GetDataLayer.GetObjectList<SessionEmployeeDTO>(customSQLString:
                "WHERE EMP_Email IS NOT NULL AND EMP_Email <> '' AND EMP_SS_Synced = @synced",
                parameters: parms.ToArray()).Wrap();
        }

      

        public List<SessionEmployee> All()
        {
            return (List<SessionEmployee>)DataLayer.GetDataLayer.GetObjectList<SessionEmployeeDTO>()
                .Wrap();

        }
    }
}
