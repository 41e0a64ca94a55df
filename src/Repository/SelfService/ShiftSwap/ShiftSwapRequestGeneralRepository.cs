/*
 * Loads the display rows for one shift swap request by ID from a stored procedure and wraps them
 * as ShiftSwapRequestGeneral objects. Access goes through a lazily created shared instance that
 * Instance can also replace.
 */
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService.ShiftSwap;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository.SelfService.ShiftSwap
{
    public sealed class ShiftSwapRequestGeneralRepository : IShiftSwapRequestGeneralRepository
    {
        private static volatile IShiftSwapRequestGeneralRepository instance;
        private static object syncRoot = new Object();
        
        private ShiftSwapRequestGeneralRepository()
        {

        }

        public static IShiftSwapRequestGeneralRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSwapRequestGeneralRepository();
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

        public List<ShiftSwapRequestGeneral> GetForId(int recordId)
        {
            // Although only one ID is given, the result is a list holding whatever rows the
            // procedure returns for SWR_Id. The one-element parameter array is built inline.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<iTimeBusinessLayer.Data.SelfService.ShiftSwap.ShiftSwapRequestGeneralDTO>("welrobex_ss_get_Shift_Swap_Display_For_Id", new DataParameter[] { new DataParameter("SWR_Id", recordId, DataParameter.ParamDirection.Input) }).Wrap();
        }
    }
}
