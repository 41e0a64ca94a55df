/*
 * Reads appraisal-list records through the shared DataLayer, behind one lazily created
 * IAppraisalListRepository instance. Callers get a check for whether a name is already used and
 * two lists sorted by name: every list, or only the lists linked to a company through the link
 * table. Each query builds named DataParameters whose names match the @ placeholders in its SQL
 * fragment, so the values are not written into the SQL text.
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
    public sealed class AppraisalListRepository : IAppraisalListRepository
    {
        static volatile IAppraisalListRepository instance;
        static object syncRoot = new Object();

        private AppraisalListRepository() { }

        public static IAppraisalListRepository Instance
        {
            get
            {
                // The first null test skips the lock once the instance exists. The second test,
                // inside the lock, stops two threads that both saw null from each creating an
                // instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AppraisalListRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }


        public bool CheckAppraisalListNameExists(int code, string name)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("code", (object)code, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("name", (object)name, DataParameter.ParamDirection.Input));
            // The record's own code is excluded so that a record can keep its current name. For
            // example, record 5 named "Annual" checked as (5, "Annual") counts 0 and returns
            // false, while another record 7 also named "Annual" makes the count 1 and the result
            // true.
            whereStr = "WHERE APL_Code <> @code AND APL_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<AppraisalListDTO>(null, whereStr, null, paraList.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        public List<AppraisalList> GetListAppraisalListForCompany(string code)
        {
            List<DataParameter> paraList;
            string whereStr;
            List<JoinParameters> jParms = new List<JoinParameters>();
            jParms.Add(new JoinParameters("Appraisal List", "APL_Code", "Link_CMP2APL", "LC2APL_APL_Code", JoinParameters.JoinType.LeftJoin));

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("code", (object)code, DataParameter.ParamDirection.Input));
            whereStr = "WHERE LC2APL_CMP_Code = @code ORDER BY APL_Name";
            return DataLayer.GetDataLayer.GetObjectListJoin<AppraisalListDTO>(null, null, whereStr, jParms, (object)null, paraList.ToArray()).Wrap();
        }

        public List<AppraisalList> GetListAllAppraisalList()
        {
            string whereStr;
            whereStr = "ORDER BY APL_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<AppraisalListDTO>(null, null, whereStr, null).Wrap();
        }
    }
}
