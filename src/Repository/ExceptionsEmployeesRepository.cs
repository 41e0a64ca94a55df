using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for exceptions with their employee and exception type names; the
    /// setter lets callers replace the instance.
    /// </summary>
    public sealed class ExceptionsEmployeesRepository : IExceptionsEmployeesRepository
    {
        private static volatile IExceptionsEmployeesRepository instance;
        private static object syncRoot = new object();

        private ExceptionsEmployeesRepository() { }

        public static IExceptionsEmployeesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ExceptionsEmployeesRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The exceptions of the company's employees for the shift date, by employee name and then
        /// by the time each was raised.
        /// </summary>
        public List<ExceptionsEmployees> GetListExceptionsByCompanyAndDate(string company, DateTime date)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));
            parameters.Add(new DataParameter("date", date.Date));

            List<JoinParameters> joins = new List<JoinParameters>();
            joins.Add(new JoinParameters("Exceptions", "EXC_Clock_No", "Employees", "EMP_ClockNumber", JoinParameters.JoinType.InnerJoin));
            joins.Add(new JoinParameters("Exceptions", "EXC_EXT_Code", "Exception Types", "EXT_Code", JoinParameters.JoinType.LeftJoin));

            string whereClause = "WHERE EMP_CMP_Code = @company AND EXC_Shift_Date = @date " +
                "ORDER BY EMP_Surname, EMP_Forename, EXC_Date, EXC_Time";

            return DataLayer.GetDataLayer.GetObjectListJoin<ExceptionsEmployeesDTO>(null, null, whereClause, joins, null, parameters.ToArray()).Wrap<ExceptionsEmployees>();
        }
    }
}
