/*
 * Reads sick paid types and checks them for clashes, sending every query through the shared data
 * layer and passing each result through Wrap before returning it. One lazily created instance is
 * reached through Instance, and callers can replace it through the setter. The company lists inner
 * join the Sick Paid table to Link_CMP2SKP on SKP_Code, so a type is listed for a company only
 * when a link row for that company exists. The two Check methods count other rows that already
 * hold a given name or grid id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SickPaidRepository : ISickPaidRepository
    {
        private static volatile ISickPaidRepository instance;
        private static object syncRoot = new Object();

        private SickPaidRepository() { }

        public static ISickPaidRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have built the
                        // instance while this one waited; without the second check two instances
                        // could be created.
                        if (instance == null)
                            instance = new SickPaidRepository();
                    }
                }

                return instance;
            }
            // The setter takes no lock and accepts null, in which case the next read builds a
            // fresh instance.
            set { instance = value; }
        }

        #region public methods

        public List<Business.SickPaid> FromCompanyCode(string CMP_Code)
        {
            JoinParameters objectJoins = new JoinParameters("Sick Paid", "SKP_Code", "Link_CMP2SKP", "LC2SKP_SKP_Code", JoinParameters.JoinType.InnerJoin);
            // Unlike the other company queries here, this clause opens with and instead of WHERE,
            // drops rows whose SKP_Name is empty, and orders by SKP_Code rather than by name.
            return DataLayer.GetDataLayer.GetObjectListJoin<SickPaidDTO>(null, null, "and LC2SKP_CMP_Code = @LC2SKP_CMP_Code where SKP_Name <> '' order by SKP_Code",
                new List<JoinParameters> { objectJoins }, null, new DataParameter("LC2SKP_CMP_Code", CMP_Code, DataParameter.ParamDirection.Static)).Wrap();
        }

        public Business.SickPaid FromCode(int Code)
        {
            return DataLayer.GetDataLayer.GetUsingStoredProcedure<SickPaidDTO>("isys_ss_get_sickpaid_Types_by_Code", new DataParameter("@Code", Code, DataParameter.ParamDirection.Static)).Wrap();
        }

        public bool CheckSickPaidNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Static));

            string query = "WHERE SKP_Code <> @code AND SKP_Name = @name";
            // The row with the given code is left out, so a record being edited can keep its own
            // name: if code 5 is named Flu and code 7 is also Flu, the count is 1 and the result
            // is true, but with only code 5 it is false.
            if (DataLayer.GetDataLayer.GetCount<SickPaidDTO>(null, query, null, parameters.ToArray()) > 0)
            {
                return true;
            }
            return false;
        }

        public bool CheckSickPaidGridIdExists(int code, int? gridId)
        {
            // A null grid id is reported as free without querying, so any number of types may have
            // no grid id.
            if (gridId == null)
            {
                return false;
            }

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Static));
            parameters.Add(new DataParameter("gridId", gridId, DataParameter.ParamDirection.Static));

            string query = "WHERE SKP_Code <> @code AND SKP_Grid_Id = @gridId";
            if (DataLayer.GetDataLayer.GetCount<SickPaidDTO>(null, query, null, parameters.ToArray()) > 0)
            {
                return true;
            }
            return false;
        }

        public List<Business.SickPaid> GetListAllSickPaid()
        {
            string orderByClause = "ORDER BY SKP_Name ASC";

            // No filter is passed, so every type is returned whatever company it is linked to,
            // sorted by name.
            return DataLayer.GetDataLayer.GetObjectList<SickPaidDTO>(null, null, orderByClause, null).Wrap();
        }

        public List<Business.SickPaid> GetListAllSickPaidForCompany(string company, bool excludeRequestHoliday)
        {
            JoinParameters objectJoins = new JoinParameters("Sick Paid", "SKP_Code", "Link_CMP2SKP", "LC2SKP_SKP_Code", JoinParameters.JoinType.InnerJoin);

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Static));

            // This string carries the filter as well as the sort; with excludeRequestHoliday set
            // it ends up as WHERE SKP_Name <> '' AND LC2SKP_CMP_Code = @company AND SKP_Name <>
            // 'REQUEST HOLIDAY' ORDER BY SKP_Name ASC.
            string orderByClause = "WHERE SKP_Name <> '' AND LC2SKP_CMP_Code = @company";
            if (excludeRequestHoliday)
                orderByClause += " AND SKP_Name <> 'REQUEST HOLIDAY'";

            orderByClause += " ORDER BY SKP_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<SickPaidDTO>(null, null, orderByClause,
                new List<JoinParameters> { objectJoins }, null, parameters.ToArray()).Wrap();
        }

        public List<Business.SickPaid> GetListAllSickPaidForCompanyAndApportionToil(string company, bool apportion, bool toil)
        {
            // Run through everything and always transpose from DTO to a Business Object as part of the return.
            JoinParameters objectJoins = new JoinParameters("Sick Paid", "SKP_Code", "Link_CMP2SKP", "LC2SKP_SKP_Code", JoinParameters.JoinType.InnerJoin);

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Static));

            // Each fragment ends in a space so the pieces join cleanly; a false flag adds no
            // filter rather than requiring zero, and empty names are kept here. With apportion
            // true and toil false the text is WHERE LC2SKP_CMP_Code = @company AND SKP_Apportion >
            // 0 ORDER BY SKP_Name ASC.
            string orderByClause = "WHERE LC2SKP_CMP_Code = @company "
                + (apportion ? "AND SKP_Apportion > 0 " : "")
                + (toil ? "AND SKP_TOIL = 1 " : "")
                + "ORDER BY SKP_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<SickPaidDTO>(null, null, orderByClause,
                new List<JoinParameters> { objectJoins }, null, parameters.ToArray()).Wrap();
        }
        #endregion
    }

}
