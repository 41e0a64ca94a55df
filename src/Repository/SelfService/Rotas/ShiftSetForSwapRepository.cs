/*
 * Retrieves an employee's shift set within a date range from the stored procedure that returns
 * shifts in the employee's cover group, wrapping each row as a ShiftSetForSwap. A single shared
 * instance behind the repository interface is built lazily and can be replaced through its setter.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService.Rotas;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using FluentValidation;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository.SelfService.Rotas
{
    public sealed class ShiftSetForSwapRepository : IShiftSetForSwapRepository
    {
        private static volatile IShiftSetForSwapRepository instance;
        private static object syncRoot = new Object();

        #region Singlton

        private ShiftSetForSwapRepository()
        {
        }

        /// <summary>
        /// The null check is repeated inside the lock so racing first readers create only one
        /// instance.
        /// </summary>
        public static IShiftSetForSwapRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSetForSwapRepository();
                        }
                    }
                }

                return instance;
            }
            set {
                instance = value;
            }
        }
        #endregion



        /// <summary>
        /// Start and finish dates are passed as given, time of day included, unlike
        /// EmployeeShiftsRepository, which truncates them to midnight. The parameter names carry no
        /// @ prefix.
        /// </summary>
        public List<ShiftSetForSwap> FromClockNumberForDates(int ClockNo, DateTime StartDate, DateTime FinishDate)
        {           
            return GetDataLayer.GetListUsingStoredProcedure<ShiftSetForSwapDTO>(
                "welrobex_ss_get_Employee_Shift_Set_In_Cover_Group",
                new DataParameter("ClockNo", ClockNo),
                new DataParameter("StartDate", StartDate),
                new DataParameter("FinishDate", FinishDate)).Wrap();
        }       
        
    }
}
