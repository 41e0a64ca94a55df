/*
 * Holds one shared repository that lists the employees rostered on a given shift code for a given
 * date, read from a stored procedure. Instance is created lazily under a lock and can be
 * overwritten through its setter, after which all callers receive the replacement.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Data.SelfService.Employee;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public sealed class EmpShiftInfoRepository : IEmpShiftInfoRepository
    {


        private static object syncRoot = new Object();
        private static volatile IEmpShiftInfoRepository instance;


        private EmpShiftInfoRepository()
        {
        }

        public static IEmpShiftInfoRepository Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new EmpShiftInfoRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }


        /// <summary>
        ///     Finds the employees working the given shift on the given date
        /// </summary>
        /// <param name="shiftDate"> Shift date</param>
        /// <param name="shiftCode"> Shift code</param>
        public List<EmpShiftInfo> GetEmployeeForShiftDate(DateTime shiftDate, string shiftCode)
        {
            // Both values are passed as they are; nothing here checks for a null or empty shift
            // code, so that case is left to the stored procedure.
            DataParameter[] paramus = new DataParameter[]
            {
                new DataParameter("ShiftDate",shiftDate,DataParameter.ParamDirection.Input),
                new DataParameter("Shift_Code",shiftCode,DataParameter.ParamDirection.Input)
            };
         
            // The list from the data layer goes through Wrap and is cast to the business list
            // type.
            return (List<EmpShiftInfo>)DataLayer.GetDataLayer
                .GetListUsingStoredProcedure<EmpShiftInfoDTO>("isys_ss_itime_GetShiftEmployees", paramus).Wrap();
           
        }


    }
}
