/*
 * Lazily created, replaceable shared repository that lists one employee's site status rows, joined
 * to their site and status type. The site and status filters are optional, and rows are ordered by
 * site code.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class EmployeeSiteStatusGridRepository : IEmployeeSiteStatusGridRepository
    {
        private static volatile IEmployeeSiteStatusGridRepository instance;
        private static object syncRoot = new object();

        private EmployeeSiteStatusGridRepository() { }

        public static IEmployeeSiteStatusGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EmployeeSiteStatusGridRepository();
                        }
                    }
                }
                return instance;
            }

            set { instance = value; }
        }
        public List<EmployeeSiteStatusGrid> GetListForEmployeeSiteStatus(int clockno, string sitecode, string statuscode)
        {
            // Select list
            List<JoinParameters> joinParameter = new List<JoinParameters>();
            // Inner joins drop status rows whose site or status type has no match, and they supply
            // SIT_Code for the ordering.
            joinParameter.Add(new JoinParameters("Employee_Site_Status", "ESS_SIT_Code", "Sites", "SIT_Code", JoinParameters.JoinType.InnerJoin));
            joinParameter.Add(new JoinParameters("Employee_Site_Status", "ESS_SST_Code", "Site_Status_Type", "SST_Code", JoinParameters.JoinType.InnerJoin));
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("sitecode", sitecode, DataParameter.ParamDirection.Input));
            // All three parameters are added even when the matching filter below is left out of
            // the query text.
            parameters.Add(new DataParameter("statuscode", statuscode, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE ESS_Clock_No = @clockno";

            // site code
            if (sitecode != null && sitecode != "")
            {
                strWhere += " AND ESS_SIT_Code = @sitecode";

            }

            // status code
            if (statuscode != null && statuscode != "")
            {
                strWhere += " AND ESS_SST_Code = @statuscode";

            }

            // The ordering is appended last, after any optional filters, since it must follow the
            // whole WHERE clause.
            strWhere += " " + "ORDER BY SIT_Code ASC";


            return DataLayer.GetDataLayer.GetObjectListJoin<EmployeeSiteStatusGridDTO>(null, null, strWhere, joinParameter, null, parameters.ToArray()).Wrap();
            
        }

    }
}
