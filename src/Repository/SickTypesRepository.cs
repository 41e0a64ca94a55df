/*
 * Reads sick types and checks them for clashes through the shared data layer, passing each result
 * through Wrap. The company list and the lookup by code call stored procedures. The filtered
 * company lists build their own SQL over an inner join from Sick Types to Link_CMP2SKT on
 * SKT_Code. One lazily created instance is shared through Instance, and the setter can replace it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SickTypesRepository : ISickTypesRepository
    {
        private static volatile ISickTypesRepository instance;
        private static object syncRoot = new Object();

        private SickTypesRepository() { }

        public static ISickTypesRepository Instance
        {
            get {
                if (instance == null)
                {
                    lock (syncRoot) {
                        // The second null check inside the lock stops two threads that both saw
                        // null from each building an instance.
                        if (instance == null)
                            instance = new SickTypesRepository();
                    }
                }

                return instance;
            }
            // The assignment takes no lock; setting null makes the next read create a new
            // instance.
            set { instance = value;}
        }

        #region public methods

        public List<Business.SickTypes> FromCompanyCode(string cmpCode)
        {
            // cmpCode must not be null because Trim is called on it, and trimming strips
            // surrounding spaces from the code before it reaches the procedure.
            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<SickTypesDTO>("isys_ss_get_SickUnpaid_Types_by_Company",
                new DataParameter("CMP_Code", cmpCode.Trim(), DataParameter.ParamDirection.Static)).Wrap();
        }

        public SickTypes FromCode(int code)
        {
            // The parameter name carries an @ prefix here, while the company procedure above
            // passes CMP_Code without one.
            return DataLayer.GetDataLayer.GetUsingStoredProcedure<SickTypesDTO>("isys_ss_get_SickUnpaid_Types_by_Code",
                new DataParameter("@Code", code, DataParameter.ParamDirection.Static)).Wrap();
        }

        public bool CheckSickTypesNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Static));

            // The caller's own row is excluded by code, so renaming record 4 to its current name
            // does not clash with itself; any other row with that name makes the count positive
            // and returns true.
            string query = "WHERE SKT_Code <> @code AND SKT_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<SickTypesDTO>(null, query, null, parameters.ToArray()) > 0)
            {
                return true;
            }
            return false;
        }

        public bool CheckSickTypesGridIdExists(int code, int? gridId)
        {
            // Null grid ids never clash, and no query is sent for them.
            if (gridId == null)
            {
                return false;
            }

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("gridId", gridId, DataParameter.ParamDirection.Static));

            string query = "WHERE SKT_Code <> @code AND SKT_Grid_Id = @gridId";
            if (DataLayer.GetDataLayer.GetCount<SickTypesDTO>(null, query, null, parameters.ToArray()) > 0)
            {
                return true;
            }
            return false;
        }

        public List<Business.SickTypes> GetListAllSickTypes()
        {
            string orderByClause = "ORDER BY SKT_Name ASC";

            // With no filter, sick types are returned for every company, ordered by SKT_Name.
            return DataLayer.GetDataLayer.GetObjectList<SickTypesDTO>(null, null, orderByClause, null).Wrap();
        }

        public List<Business.SickTypes> GetListAllSickTypesForCompany(string company, bool excludeRequestHoliday)
        {
            JoinParameters objectJoins = new JoinParameters("Sick Types", "SKT_Code", "Link_CMP2SKT", "LC2SKT_SKT_Code", JoinParameters.JoinType.InnerJoin);

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Static));

            // Blank names are always dropped, and the REQUEST HOLIDAY row only when asked; the
            // sort is appended last so it follows every filter.
            string orderByClause = "WHERE SKT_Name <> '' AND LC2SKT_CMP_Code = @company";
            if (excludeRequestHoliday)
                orderByClause += " AND SKT_Name <> 'REQUEST HOLIDAY'";

            orderByClause += " ORDER BY SKT_Name ASC";



            return DataLayer.GetDataLayer.GetObjectListJoin<SickTypesDTO>(null, null, orderByClause,
                new List<JoinParameters> { objectJoins }, null, parameters.ToArray()).Wrap();
        }

        public List<Business.SickTypes> GetListAllSickTypesForCompanyAndApportionToil(string company, bool apportion, bool toil)
        {
            JoinParameters objectJoins = new JoinParameters("Sick Types", "SKT_Code", "Link_CMP2SKT", "LC2SKT_SKT_Code", JoinParameters.JoinType.InnerJoin);

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Static));

            // Flags only narrow the list: apportion adds SKT_Apportion > 0 and toil adds SKT_TOIL
            // = 1, so with both false every linked type is returned, including ones with blank
            // names.
            string orderByClause = "WHERE LC2SKT_CMP_Code = @company "
                + (apportion ? "AND SKT_Apportion > 0 " : "")
                + (toil ? "AND SKT_TOIL = 1 " : "")
                + "ORDER BY SKT_Name ASC";



            return DataLayer.GetDataLayer.GetObjectListJoin<SickTypesDTO>(null, null, orderByClause,
                new List<JoinParameters> { objectJoins }, null, parameters.ToArray()).Wrap();
        }
        #endregion
    }

}
