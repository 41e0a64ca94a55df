/*
 * Answers whether any employee-position row refers to a given position, through a lazily created
 * single instance that Instance can also replace. The check counts Employee_Positions rows whose
 * EPO_SLO_id equals the id and reports true for any count other than zero.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Employee_PositionsRepository : IEmployee_PositionsRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        private static volatile IEmployee_PositionsRepository instance;
        private Employee_PositionsRepository() { }

        public static IEmployee_PositionsRepository Instance { 
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        // The second null test under the lock stops two threads that both saw null
                        // from each creating an instance.
                        if (instance == null)
                        {
                            instance = new Employee_PositionsRepository();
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
        #endregion

        #region Queries
        /// <include file="../Documentation/docRepository.xml" path="doc/CheckEmployee_PositionsForPositionExists/*"/>
        public bool CheckEmployee_PositionsForPositionExists(int positionId)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("positionId", positionId, DataParameter.ParamDirection.Input));

            string whereSql = "WHERE EPO_SLO_id = @positionId";
            // Only existence matters here: one matching row or many both give true, and none gives
            // false.
            if (DataLayer.GetDataLayer.GetCount<Employee_PositionsDTO>(null, whereSql, null, dataParameters.ToArray()) != 0) return true;
            return false;
        }
        #endregion
    }
}
