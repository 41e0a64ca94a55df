/*
 * Serves the targets of one cost centre as business objects through one shared repository
 * instance. The instance is created lazily under a lock on the first read of Instance, or replaced
 * through its setter. The query method builds a parameterised WHERE clause, hands it to the shared
 * data layer and wraps the returned DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using welrobex.Common.Data;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository class for COSTCENTRETARGET table/view. 
    /// </summary>
    /// <exclude/>
    public sealed class COSTCENTRETARGETRepository : ICOSTCENTRETARGETRepository
    {

        /// <summary>
        /// volatile makes the unlocked null check read the most recently written reference rather
        /// than a cached one.
        /// </summary>
        private static volatile ICOSTCENTRETARGETRepository instance;
        private static object syncRoot = new Object();

        private COSTCENTRETARGETRepository() { }

        public static ICOSTCENTRETARGETRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check inside the lock stops two threads that both passed the
                        // outer check from each building an instance.
                        if (instance == null)
                        {
                            instance = new COSTCENTRETARGETRepository();
                        }
                    }
                }

                return instance;
            }

            // The setter replaces the instance without locking, so whatever is assigned here is
            // what every later read of Instance returns.
            set { instance = value; }
        }

        /// <summary>
        /// Get all targets for a cost centre from [COSTCENTRETARGET]
        /// </summary>
        /// <returns></returns>
        public List<COSTCENTRETARGET> GetListAllCOSTCENTRETARGETForCostCentre(string costCentreCode)
        {
            List<COSTCENTRETARGETDTO> list;
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("costCentreCode", costCentreCode));
            // Only the filter and ordering text is passed, so targets come back sorted by
            // CCT_Start, earliest first.
            string strSQL = @"WHERE CCT_CC_Code = @costCentreCode ORDER BY CCT_Start ASC";
            list = DataLayer.GetDataLayer.GetObjectList<COSTCENTRETARGETDTO>(null, null, strSQL, null, parametersList.ToArray());
            return list.Wrap<COSTCENTRETARGET, COSTCENTRETARGETDTO>();
        }

    }
}
