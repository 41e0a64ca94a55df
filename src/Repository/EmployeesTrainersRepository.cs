/*
 * Lists employees flagged as trainers (EMP_Trainer = 'Y'), limited to what the current user may
 * see. Both queries load a Users record for the configured user name. Unless that user has
 * AllEmployees, an EXISTS clause keeps only employees whose company appears as a 'CMP' entry for
 * that user in [User Permissions]. One query returns all trainers ordered by leaving date and
 * surname; the other returns only current ones, ordered by surname.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class EmployeesTrainersRepository : IEmployeesTrainersRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        private static volatile IEmployeesTrainersRepository instance;
        private EmployeesTrainersRepository() { }

        public static IEmployeesTrainersRepository Instance { 
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (instance == null)
                        {
                            // The repository is built once, on the first get that finds no
                            // instance; later gets return the stored reference without taking the
                            // lock.
                            instance = new EmployeesTrainersRepository();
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

        /// <include file="../Documentation/docRepository.xml" path="doc/GetListAllTrainersForUser/*"/>
        public List<EmployeesTrainers> GetListAllTrainersForUser()
        {
            Users user = new Users(Helper.iTimeSettingsHelper.GetiTimeUserName());

            List<DataParameter> dataParameters = new List<DataParameter>();
            // The userName parameter is sent on both branches, but only the restricted branch's
            // SQL refers to it.
            dataParameters.Add(new DataParameter("userName", Helper.iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));

            string restrictionSQL = "";

            if (!user.AllEmployees)
            {
                restrictionSQL = " AND EXISTS (SELECT EMP_CMP_Code FROM [User Permissions] WHERE USP_Code = Employees.EMP_CMP_Code AND USP_Name = @userName AND USP_TYPE = 'CMP') ";
            }

            // Results are ordered by EMP_Left_Date first, and in SQL Server an ascending sort puts
            // NULL leaving dates before any real date; surname then breaks ties.
            string whereSql = "WHERE EMP_Trainer = 'Y' " + restrictionSQL + " ORDER BY EMP_Left_Date, EMP_Surname";

            return DataLayer.GetDataLayer.GetObjectList<EmployeesTrainersDTO>(null, null, whereSql, null, dataParameters.ToArray()).Wrap();
        }
        
        /// <include file="../Documentation/docRepository.xml" path="doc/GetListAllCurrentTrainersForUser/*"/>
        public List<EmployeesTrainers> GetListAllCurrentTrainersForUser()
        {
            Users user = new Users(Helper.iTimeSettingsHelper.GetiTimeUserName());

            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("userName", Helper.iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));

            string restrictionSQL = "";

            if (!user.AllEmployees)
            {
                restrictionSQL = " AND EXISTS (SELECT EMP_CMP_Code FROM [User Permissions] WHERE USP_Code = Employees.EMP_CMP_Code AND USP_Name = @userName AND USP_TYPE = 'CMP') ";
            }

            // A trainer counts as current with no leaving date or with one later than the database
            // server's clock, so someone leaving tomorrow is still listed.
            string whereSql = "WHERE EMP_Trainer = 'Y' " + restrictionSQL + " AND (EMP_Left_Date > GETDATE() OR EMP_Left_Date IS NULL) ORDER BY EMP_Surname";

            return DataLayer.GetDataLayer.GetObjectList<EmployeesTrainersDTO>(null, null, whereSql, null, dataParameters.ToArray()).Wrap();
        }
        #endregion
    }
}
