/*
 * Lists the breaks of one working day from the shared DataLayer, behind a lazily created
 * IBreaksRepository instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Logging;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class BreaksRepository : IBreaksRepository
    {
        static volatile IBreaksRepository instance;
        static object syncRoot = new Object();

        private BreaksRepository() { }

        public static IBreaksRepository Instance
        {
            get
            {
                // Double-checked locking: only the first calls that find no instance take the
                // lock, and the inner test makes sure the instance is created once.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new BreaksRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }


        public List<Breaks> GetListBreaksForWorkingDayCode(string code)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("code", (object)code, DataParameter.ParamDirection.Input));
            // This uses the same filter and order as the breaks grid query but has no join, so
            // breaks are returned whatever their activity code. Ties on BRK_Start fall back to
            // BRK_Code.
            whereStr = "WHERE BRK_WKD_Code = @code ORDER BY BRK_Start ASC, BRK_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<BreaksDTO>(null, null, whereStr, null, paraList.ToArray()).Wrap();
        }
    }
}
