/*
 * Returns the shift rows of one rota day for display in a grid, each joined to the working day it
 * refers to, through a single lazily created repository instance. Rows are filtered by rota code
 * and day number and sorted by sequence number, so they appear in the order they were added. The
 * join is passed to the data layer as a JoinParameters list rather than as SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Working_Day_ShiftsGridRepository : IWorking_Day_ShiftsGridRepository
    {
        private static object syncRoot = new Object();
        private static volatile IWorking_Day_ShiftsGridRepository instance;

        private Working_Day_ShiftsGridRepository() { }

        public static IWorking_Day_ShiftsGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            // The check is repeated under the lock so that two threads arriving
                            // together create only one repository.
                            instance = new Working_Day_ShiftsGridRepository();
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

        public List<Business.Working_Day_ShiftsGrid> GetListWorking_Day_ShiftsGridForRotaCodeAndNumber(string rotaCode, int number)
        {
            List<welrobex.Common.Data.JoinParameters> joins = new List<welrobex.Common.Data.JoinParameters>();
            // This is an inner join on WDS_WKD_Code = WKD_Code, so a shift row whose code has no
            // Working Days row is left out of the result.
            joins.Add(new welrobex.Common.Data.JoinParameters("Working_Day_Shifts", "WDS_WKD_Code", "Working Days", "WKD_Code", welrobex.Common.Data.JoinParameters.JoinType.InnerJoin));

            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            ldp.Add(new welrobex.Common.Data.DataParameter("number", number, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            // The ORDER BY is part of the where text; sorting by WDS_SeqNo returns shifts as
            // sequence 1, 2 and so on.
            string where = @"WHERE WDS_WRD_ROT_Code = @rotaCode AND WDS_WRD_No = @number ORDER BY WDS_SeqNo ASC";

            // The joined rows map to Working_Day_ShiftsGridDTO and are wrapped as
            // Business.Working_Day_ShiftsGrid items.
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectListJoin<Data.Working_Day_ShiftsGridDTO>(null, null, where, joins, null, ldp.ToArray()).Wrap();
        }

    }
}
