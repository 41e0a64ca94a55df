/*
 * Holds one shared repository that returns the employees sharing a cover group with a given
 * employee on a given shift date. Instance is created lazily under a lock the first time it is
 * read, and can be replaced through its setter.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Data.SelfService.Employee;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public sealed class CoverGroupEmpRepository : ICoverGroupEmpRepository
    {


        private static object syncRoot = new Object();
        private static volatile ICoverGroupEmpRepository instance;


        private CoverGroupEmpRepository()
        {
        }

        public static ICoverGroupEmpRepository Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new CoverGroupEmpRepository();
                    }
                }

                return instance;
            }
            // The setter writes without taking the lock; assigning null makes the next read build
            // a fresh default instance.
            set { instance = value; }
        }


        /// <summary>
        ///     Finds the employees in the same cover group as the employee on the given shift date
        /// </summary>
        /// <param name="clockNo"> Employee number</param>
        /// <param name="shiftdate"> Shift date</param>
        public List<CoverGroupEmp> ForClockNumberOnShiftDate(int clockNo, DateTime shiftdate)
        {

            // Parameter names must match those of the stored procedure; gpcType is always sent as
            // 1 by this method, so callers cannot choose another value.
            DataParameter[] paramus = new DataParameter[]
            {
                new DataParameter("ClockNo",clockNo,DataParameter.ParamDirection.Input),
                new DataParameter("shiftdate",shiftdate,DataParameter.ParamDirection.Input),
                new DataParameter("gpcType",1,DataParameter.ParamDirection.Input)
            };
            return (List<CoverGroupEmp>)DataLayer.GetDataLayer
                .GetListUsingStoredProcedure<CoverGroupEmpDTO>("isys_ss_get_Employees_in_Same_Cover_Group", paramus).Wrap();

        }


    }
}
