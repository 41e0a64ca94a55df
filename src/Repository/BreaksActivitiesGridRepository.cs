/*
 * Builds the grid rows for a working day's breaks, each joined with its activity, using one
 * DataLayer join query behind a lazily created instance.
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
    public sealed class BreaksActivitiesGridRepository : IBreaksActivitiesGridRepository
    {
        static volatile IBreaksActivitiesGridRepository instance;
        static object syncRoot = new Object();

        private BreaksActivitiesGridRepository() { }

        public static IBreaksActivitiesGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new BreaksActivitiesGridRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }


        public List<BreaksActivitiesGrid> GetListBreaksActivitiesForWorkingDayCode(string code)
        {
            List<DataParameter> paraList;
            List<JoinParameters> jParams;
            string whereStr;
            jParams = new List<JoinParameters>();
            // This is an inner join on BRK_ACT_Code = ACT_Code, so a break whose activity code has
            // no matching Activities row is left out of the grid.
            jParams.Add(new JoinParameters("Breaks", "BRK_ACT_Code", "Activities", "ACT_Code", JoinParameters.JoinType.InnerJoin));

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("code", (object)code, DataParameter.ParamDirection.Input));
            // Ordering by start time and then by break code keeps the order stable when two breaks
            // start together. For example, two 10:00 breaks coded B1 and B2 come out as B1, then
            // B2.
            whereStr = "WHERE BRK_WKD_Code = @code ORDER BY BRK_Start ASC, BRK_Code ASC";
            // The null arguments pass through to GetObjectListJoin unchanged; only the SQL
            // fragment, the join list and the parameters vary.
            return DataLayer.GetDataLayer.GetObjectListJoin<BreaksActivitiesGridDTO>(null, null, whereStr, jParams, (object)null, paraList.ToArray()).Wrap();
        }
    }
}
