/*
 * Fetches the clocking records for one clock number between two dates by calling a named stored
 * procedure, then wraps the returned DTOs as business objects. Access goes through one shared
 * instance, created on first use under a lock, which callers may also replace through the setter.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository.SelfService
{
    public sealed class SSClockingRecordsRepository : ISSClockingRecordsRepository
    {
        private static volatile ISSClockingRecordsRepository instance;
        private static object syncRoot = new Object();

        private SSClockingRecordsRepository() { }

        public static ISSClockingRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // This second null check stops a thread that waited on the lock from
                        // building another instance after a different thread already did.
                        if (instance == null)
                            instance = new SSClockingRecordsRepository();
                    }
                }
                return instance;
            }
            set
            {
                // Assigning null here makes the next read create a fresh repository.
                instance = value;
            }
        }

        public List<SSClockingRecords> FromClockNumberForDates(int ClockNo, DateTime FromDate, DateTime ToDate)
        {
            List<welrobex.Common.Data.DataParameter> Params = new List<welrobex.Common.Data.DataParameter>();

            // These names keep their @ prefix to line up with the stored procedure's parameters.
            // All three are input only.
            Params.Add(new welrobex.Common.Data.DataParameter("@clockno", ClockNo, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            Params.Add(new welrobex.Common.Data.DataParameter("@fromDate", FromDate, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            Params.Add(new welrobex.Common.Data.DataParameter("@toDate", ToDate, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<SSClockingRecordsDTO>("isys_ss_get_Clocking_byClockNo_DateRange", Params.ToArray()).Wrap();
        }
    }
}
