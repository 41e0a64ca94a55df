/*
 * Holds one shared repository that loads the list of function links for an employee, keyed by
 * clock number. Instance is created on first read under a double-checked lock and can be replaced
 * by assignment.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Data.SelfService.Employee;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository.SelfService.Employee
{
    public sealed class EMP2FUNCRepository : IEMP2FUNCRepository
    {


        private static object syncRoot = new Object();
        private static volatile IEMP2FUNCRepository instance;


        private EMP2FUNCRepository()
        {
        }

        public static IEMP2FUNCRepository Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new EMP2FUNCRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }


        /// <summary>
        ///     Loads the functions assigned to an employee
        /// </summary>
        /// <param name="clockNo"> Employee number</param>
        public List<EMP2FUNC> FromClockNumber(int clockNo)
        {

             
            // No SQL text or procedure name is given here: the first four arguments are null and
            // the clock number is the only parameter, so the shape of the query is left to the
            // data layer and the DTO type.
            return (List<EMP2FUNC>)DataLayer.GetDataLayer
                .GetObjectList<EMP2FUNCDTO>(null,null,null,null,
                new DataParameter("EMP_ClockNumber", clockNo, DataParameter.ParamDirection.Input)).Wrap();
           
        }


    }
}
