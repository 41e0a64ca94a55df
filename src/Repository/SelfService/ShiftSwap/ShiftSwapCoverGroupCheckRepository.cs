/*
 * Runs the shift swap check procedure for one clock number and wraps the returned
 * ShiftSwapCoverGroupCheckDTO rows as ShiftSwapCoverGroupCheck objects. As in the other
 * repositories here, one lazily built instance is shared through Instance, which callers may
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;


namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public sealed class ShiftSwapCoverGroupCheckRepository : IShiftSwapCoverGroupCheckRepository
    {
        private static volatile IShiftSwapCoverGroupCheckRepository instance;
        private static object syncRoot = new Object();

        private ShiftSwapCoverGroupCheckRepository()
        {

        }

        public static IShiftSwapCoverGroupCheckRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSwapCoverGroupCheckRepository();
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

        public List<ShiftSwapCoverGroupCheck> GetCoverGroupsForEmployee(int clockNo)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            // gpcType is fixed to the char '1' here, whereas
            // ShiftSetEmpCheckRepository.GetEmpCheck takes it from its caller.
            parameters.Add(new DataParameter("gpcType", '1', DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapCoverGroupCheckDTO>("welrobex_ss_check_shift_swap", parameters.ToArray()).Wrap();
        }
    }
}
