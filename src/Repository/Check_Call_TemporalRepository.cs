/*
 * Reads the Check_Call_Temporal rows that belong to one check call pattern, filtering on
 * CTE_CCP_Id through the shared data layer and wrapping the DTOs as business objects. A single
 * instance is created under a lock on first read of Instance and can be replaced by assigning it.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;


namespace iTimeBusinessLayer.Repository
{
    public sealed class Check_Call_TemporalRepository : ICheck_Call_TemporalRepository
    {
        #region Singleton Implementation
        private static volatile ICheck_Call_TemporalRepository instance;
        private static object syncRoot = new Object();
        public static ICheck_Call_TemporalRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Check_Call_TemporalRepository();
                    }
                }
                return instance;
            }
            set {instance = value; }
        }
        #endregion

        private Check_Call_TemporalRepository()
        {
        }

        public List<Check_Call_Temporal> GetListAllCheck_Call_Temporal(int checkCallPatternId)
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("checkCallPatternId", checkCallPatternId, DataParameter.ParamDirection.Input));

            string strWhereClause = "WHERE CTE_CCP_Id = @checkCallPatternId";

            // No ORDER BY is supplied, so the rows come back in whatever order the database
            // returns them.
            return DataLayer.GetDataLayer.GetObjectList<Check_Call_TemporalDTO>(null, null, strWhereClause, null, objParameterList.ToArray()).Wrap();
        }
    }
}
