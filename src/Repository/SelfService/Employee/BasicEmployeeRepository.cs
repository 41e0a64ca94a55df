/*
 * Holds one shared repository that loads an employee's absence-processing details by clock number
 * from a stored procedure. The static Instance property builds the object on first read, and its
 * setter can swap in another implementation, which every later read then returns.
 */
using System;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Data.SelfService.Employee;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public sealed class BasicEmployeeRepository : IBasicEmployeeRepository
    {


        private static object syncRoot = new Object();
        private static volatile IBasicEmployeeRepository instance;


        private BasicEmployeeRepository()
        {
        }

        public static IBasicEmployeeRepository Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited; volatile on the field makes that
                        // published reference visible to readers outside the lock.
                        if (instance == null)
                            instance = new BasicEmployeeRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }


        /// <summary>
        ///     Loads the employee details used for absence processing
        /// </summary>
        /// <param name="EMP_Clocknumber"> Employee number</param>
        public BasicEmployee FromClockNumber(int EMP_Clocknumber)
        {
            
            DataParameter[] paramus = new DataParameter[]
            {
                new DataParameter("ClockNo",EMP_Clocknumber,DataParameter.ParamDirection.Input)
            };
            return (BasicEmployee)DataLayer.GetDataLayer
                .GetUsingStoredProcedure<BasicEmployeeDTO>("isys_ss_Employee_For_Absence_Processing", paramus).Wrap();
           
        }


    }
}
