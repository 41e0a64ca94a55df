/*
 * Checks safety equipment list names for clashes and lists equipment lists, either all of them or
 * only those linked to a company. Queries go through the shared DataLayer, and results are wrapped
 * as business objects by Wrap(). One lazily created instance is shared, and the Instance setter
 * can replace it.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
	public sealed class SafetyEquipmentListRepository : ISafetyEquipmentListRepository
    {
        static object syncRoot = new object();
        static volatile ISafetyEquipmentListRepository instance;

        private SafetyEquipmentListRepository()
        {
             
        }

		public static ISafetyEquipmentListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SafetyEquipmentListRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller; setting null makes the next get
            // build a new one.
            set { instance = value; }
        }
		
		
		#region Public Are Methods ------------------------------------------------------------
        public bool CheckSafetyEquipmentListNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // The row with the given code is excluded, so a list keeps its own name; true when any
            // other list already uses the name.
            string criteria = "WHERE SAL_Code <> @code " +
                "AND SAL_Name = @name";

            int count = DataLayer.GetDataLayer.GetCount<SafetyEquipmentListDTO>(null, criteria, null, parameters.ToArray());

            if (count != 0)
            {
                return true;
            }
            return false;
        }

        public List<SafetyEquipmentList> GetListSafetyEquipmentListForCompany(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            List<JoinParameters> joinParameters = new List<JoinParameters>();
            // The table name contains spaces and is passed as it stands; the inner join keeps only
            // lists that have a Link_CMP2SAL row.
            joinParameters.Add(new JoinParameters("Safety Equipment List", "SAL_Code", "Link_CMP2SAL",
                "LC2SAL_SAL_Code", JoinParameters.JoinType.InnerJoin));

            // Filters on the company code in the link table and sorts by list name.
            string criteria = "WHERE LC2SAL_CMP_Code = @code ORDER BY SAL_Name";

            return DataLayer.GetDataLayer.GetObjectListJoin<SafetyEquipmentListDTO>(null, null, criteria,
                joinParameters, null, parameters.ToArray()).Wrap();
        }

        public List<SafetyEquipmentList> GetListAllSafetyEquipmentList()
		{
		    // No filter, so every row is returned, sorted by name.
		    string criteria = "ORDER BY SAL_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<SafetyEquipmentListDTO>(null, null, criteria, null).Wrap();
        }

        #endregion
    }
}
