/*
 * Loads the grid rows for one rota's days, ordered by day number, through a single lazily created
 * repository instance. Each row is a rota day joined to its working day by shift code, plus a
 * count of that day's rows in Working_Day_Shifts. The raw SQL maps to WorkingRotaDaysGridDTO and
 * is wrapped as business objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class WorkingRotaDaysGridRepository : IWorkingRotaDaysGridRepository
    {
        private static object syncRoot = new Object();
        private static volatile IWorkingRotaDaysGridRepository instance;

        private WorkingRotaDaysGridRepository() { }

        public static IWorkingRotaDaysGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new WorkingRotaDaysGridRepository();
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

        public List<Business.WorkingRotaDaysGrid> GetListWorkingRotaDaysWorkingDayForRota(string rotaCode)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            // The LEFT JOIN keeps days that have no shift or an unmatched code, leaving their
            // working-day columns null; the correlated subquery matches on both rota code and day
            // number, so WDS_SHIFT_COUNT is 0 for a day with no shift rows.
            string query = @"SELECT *, (SELECT COUNT(*) FROM Working_Day_Shifts WHERE WDS_WRD_ROT_Code = [Working Rota Days].WRD_ROT_Code " +
                "AND WDS_WRD_No = [Working Rota Days].WRD_No) AS WDS_SHIFT_COUNT FROM [Working Rota Days] LEFT JOIN [Working Days] ON [Working Days].WKD_Code = [Working Rota Days].WRD_Shift " +
                "WHERE WRD_ROT_Code = @rotaCode ORDER BY WRD_No ASC";

            // Unlike the other lookups, this call sends a complete SELECT statement rather than a
            // WHERE or ORDER fragment, so the column list comes from this query text.
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectListFromSQL<Data.WorkingRotaDaysGridDTO>(null, query, null, ldp.ToArray()).Wrap();
        }
    }
}
