/*
 * Asks a stored procedure for employees in a shift set and wraps the returned ShiftSetEmpCheckDTO
 * rows. The inputs are a clock number, a gpcType character, a shift date with start and finish
 * times, and an integer flag. Access goes through a lazily created shared instance that the
 * Instance setter can replace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public sealed class ShiftSetEmpCheckRepository : IShiftSetEmpCheckRepository
    {
        private static volatile IShiftSetEmpCheckRepository instance;
        private static object syncRoot = new Object();

        private ShiftSetEmpCheckRepository()
        {

        }

        /// <summary>
        /// The unlocked null test skips the lock once the instance exists. The second test inside
        /// the lock stops two threads that both saw null from each creating one.
        /// </summary>
        public static IShiftSetEmpCheckRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSetEmpCheckRepository();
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

        /// <summary>
        /// Every argument is forwarded unchanged with no validation here. The parameter names,
        /// including NonContracted_Dates_Only, must match the procedure's own.
        /// </summary>
        public List<ShiftSetEmpCheck> GetEmpCheck(int clockNo, char gpcType, DateTime shiftDate, DateTime startTime, DateTime finishTime, int nonContractedDatesOnly)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("gpcType", gpcType, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("ShiftDate", shiftDate, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("StartTime", startTime, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("FinishTime", finishTime, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("NonContracted_Dates_Only", nonContractedDatesOnly, DataParameter.ParamDirection.Input));
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSetEmpCheckDTO>("welrobex_ss_get_Employees_in_ShiftSet_All_Available", parameters.ToArray()).Wrap();
        }
    }
}
