using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton lookup for risk assessment lists; the setter lets callers replace the instance.
    /// </summary>
    public sealed class RiskAssessmentListRepository : IRiskAssessmentListRepository
    {
        private static volatile IRiskAssessmentListRepository instance;
        private static object syncRoot = new object();

        private RiskAssessmentListRepository() { }

        public static IRiskAssessmentListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new RiskAssessmentListRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// True when a list with a different code already uses this name.
        /// </summary>
        public bool CheckRiskAssessmentListNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));

            string whereClause = "WHERE RAL_Code <> @code AND RAL_Name = @name";
            return DataLayer.GetDataLayer.GetCount<RiskAssessmentListDTO>(null, whereClause, null, parameters.ToArray()) != 0;
        }

        /// <summary>
        /// Every risk assessment list, sorted by name, regardless of company links.
        /// </summary>
        public List<RiskAssessmentList> GetListAllRiskAssessmentList()
        {
            string orderClause = "ORDER BY RAL_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<RiskAssessmentListDTO>(null, null, orderClause, null).Wrap<RiskAssessmentList>();
        }

        /// <summary>
        /// Only the lists linked to the company through Link_CMP2RAL, sorted by name.
        /// </summary>
        public List<RiskAssessmentList> GetListRiskAssessmentListForCompany(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            List<JoinParameters> joins = new List<JoinParameters>();
            joins.Add(new JoinParameters("Risk Assessment List", "RAL_Code", "Link_CMP2RAL", "LC2RAL_RAL_Code", JoinParameters.JoinType.InnerJoin));

            string whereClause = "WHERE LC2RAL_CMP_Code = @code ORDER BY RAL_Name";
            return DataLayer.GetDataLayer.GetObjectListJoin<RiskAssessmentListDTO>(null, null, whereClause, joins, null, parameters.ToArray()).Wrap<RiskAssessmentList>();
        }
    }
}
